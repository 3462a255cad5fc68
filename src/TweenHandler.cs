/*
 * Gives one UI element an entrance effect and its reverse, driven by iTween: a slide in from
 * off-screen, a grow from zero scale, an alpha fade of a Text or Image, or an Image fill. Each
 * enable puts the element into its hidden start state and records what it must return to.
 * Call_Anim then tweens it to its resting look, and Reverse_Anim tweens it back out. Fade and fill
 * tweens update the component through callbacks in this class that iTween calls by name.
 */
using UnityEngine;

public class TweenHandler : MonoBehaviour {
	public enum e_EffectType{Slide,Scale,AlphaFade,ImageFill};
	public enum e_SlideFrom{None,Left,Right,Up,Down};

	[Header("EffectType :")]
	public e_EffectType m_EffectType = e_EffectType.Slide;
	/// <summary>
	/// Adds an Image alpha fade on top of whichever effect is chosen, so the object then needs an
	/// Image component.
	/// </summary>
	public bool mb_WithAlphaFade = false;
	/// <summary>
	/// Hides the Image while the element is in its start state and shows it as soon as Call_Anim
	/// runs, before any delay ends.
	/// </summary>
	public bool mb_isBG = false;
	[Header("Slide From :")]
	public e_SlideFrom m_SlideFrom = e_SlideFrom.None;
	[Header("Effect Details :")]
	public iTween.EaseType effectType;
	public iTween.LoopType loopType;
	/// <summary>
	/// For Slide, each enable overwrites mf_XVal and mf_YVal with the current local position, so
	/// values typed in the inspector are not kept; mf_AlphaVal is the faded-in alpha and mf_FillVal
	/// the final fillAmount.
	/// </summary>
	public float mf_AlphaVal,mf_Time,mf_Delay,mf_RevDelay,mf_XVal,mf_YVal,mf_FillVal;
	public bool mb_IsText;

	/// <summary>
	/// Colour read on enable for fades; its alpha is not the fade target, mf_AlphaVal is.
	/// </summary>
	public Color mc_Originalcolor = Color.white;

	void OnEnable (){
		Set_InitialPos ();
	}
	private void Set_InitialPos(){
		if (m_EffectType == e_EffectType.Slide)			
		{
			// The element must sit at its resting position when enabled, since that position
			// becomes the slide target. Example: resting x 200 with Left starts at x -800, and
			// Call_Anim moves it back to 200; with None nothing is offset or moved.
			Vector3 startPos = this.transform.localPosition;
			mf_XVal = startPos.x;
			mf_YVal = startPos.y;
			if(m_SlideFrom == e_SlideFrom.Left){
				startPos.x -= 1000;
			}
			else if(m_SlideFrom == e_SlideFrom.Right){
				startPos.x += 1000;
			}
			else if(m_SlideFrom == e_SlideFrom.Up){
				startPos.y += 1000;
			}
			else if(m_SlideFrom == e_SlideFrom.Down){
				startPos.y -= 1000;
			}
			this.transform.localPosition = startPos;
		}
		else if (m_EffectType == e_EffectType.Scale) {
			// Call_Anim grows x and y to 1, so an authored scale other than 1 is not restored.
			this.transform.localScale = Vector3.zero;
		}
		else if (m_EffectType == e_EffectType.AlphaFade) {	
			// The Text or Image keeps its RGB but starts fully transparent; mb_IsText chooses
			// which component must exist.
			if(mb_IsText)
			{
				mc_Originalcolor = this.gameObject.GetComponent<UnityEngine.UI.Text>().color;
				this.GetComponent<UnityEngine.UI.Text>().color = new Color(mc_Originalcolor.r,mc_Originalcolor.g,mc_Originalcolor.b,0);
			}				
			else
			{
				mc_Originalcolor = this.gameObject.GetComponent<UnityEngine.UI.Image>().color;
				this.GetComponent<UnityEngine.UI.Image>().color = new Color(mc_Originalcolor.r,mc_Originalcolor.g,mc_Originalcolor.b,0);		
			}		
		}
		else if (m_EffectType == e_EffectType.ImageFill) {			
			// The fill starts empty, and Call_Anim fills it to mf_FillVal.
			this.gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount=0;				
		}
		if (mb_WithAlphaFade) {
			mc_Originalcolor = this.gameObject.GetComponent<UnityEngine.UI.Image>().color;
			this.GetComponent<UnityEngine.UI.Image>().color = new Color(mc_Originalcolor.r,mc_Originalcolor.g,mc_Originalcolor.b,0);
		}
		if (mb_isBG) {
			this.GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
	}
	/// <summary>
	/// Plays the entrance; each tween starts after mf_Delay seconds and uses the inspector ease and
	/// loop types.
	/// </summary>
	public void Call_Anim(){		
		if (m_EffectType == e_EffectType.Slide) {
			// Left and Right tween only x back to the stored value, and Up and Down tween only y,
			// so the other axis stays where it is.
			switch (m_SlideFrom) {
			case e_SlideFrom.Left://Left
				iTween.MoveTo (this.gameObject, iTween.Hash (
					"x", mf_XVal, 
					"looptype",loopType,
					"Time", mf_Time, 
					"easeType", effectType, 
					"islocal", true,
					"delay",mf_Delay				)); 
				break;
			case e_SlideFrom.Right://Right
				iTween.MoveTo (this.gameObject, iTween.Hash (
					"x", mf_XVal, 
					"looptype",loopType,
					"Time", mf_Time, 
					"easeType", effectType, 
					"islocal", true,
					"delay",mf_Delay
					));
				break;
			case e_SlideFrom.Up://Up
				iTween.MoveTo (this.gameObject, iTween.Hash ( 
					"y", mf_YVal, 
					"looptype",loopType,
					"Time", mf_Time, 
					"easeType", effectType, 
					"islocal", true,
					"delay",mf_Delay
					)); 
				break;
			case e_SlideFrom.Down://Down
				iTween.MoveTo (this.gameObject, iTween.Hash ( 
					"y", mf_YVal, 
					"looptype",loopType,
					"Time", mf_Time, 
					"easeType", effectType, 
					"islocal", true,
					"delay",mf_Delay
					)); 
				break;
			}
		} 
		else if (m_EffectType == e_EffectType.Scale) {
			iTween.ScaleTo (this.gameObject, iTween.Hash (
				"x", 1f,
				"y", 1f,
				"Time", mf_Time,
				"delay", mf_Delay, 	
				"looptype",loopType,
				"islocal", true,
				"easetype", effectType
				)); 
		} 
		else if (m_EffectType == e_EffectType.AlphaFade) {
			if(mb_IsText)
			{
				mc_Originalcolor = mc_Originalcolor;
				// Fades from the current alpha to mf_AlphaVal over 0.1 seconds less than mf_Time,
				// e.g. 0.5 gives 0.4 seconds; TextFade sets alpha at each step and
				// OnTextFadeComplete sets it to mf_AlphaVal at the end.
				iTween.ValueTo (this.gameObject,iTween.Hash(
					"from",this.gameObject.GetComponent<UnityEngine.UI.Text>().color.a,
					"to", mf_AlphaVal,
					"Time", mf_Time-0.1f,
					"delay",mf_Delay,			
					"easetype", effectType,
					"onupdate","TextFade",
					"oncomplete","OnTextFadeComplete",
					"oncompletetarget",this.gameObject
					));	
			}				
			else
			{					
				iTween.ValueTo (this.gameObject,iTween.Hash(
					"from",this.gameObject.GetComponent<UnityEngine.UI.Image>().color.a,
					"to", mf_AlphaVal,
					"Time", mf_Time-0.1f,
					"delay",mf_Delay,			
					"easetype", effectType,
					"onupdate","SpriteFade",
					"oncomplete","OnSpriteFadeComplete",
					"oncompletetarget",this.gameObject
					));	
			}		
		}
		else if (m_EffectType == e_EffectType.ImageFill) {
			// Fill goes from 0 to mf_FillVal, and ChangeVal writes each step into the Image's
			// fillAmount.
			iTween.ValueTo(this.gameObject,iTween.Hash(
				"from", 0,
				"to", mf_FillVal,
				"looptype",loopType,
				"Time", mf_Time, 
				"easeType", effectType, 
				"delay",mf_Delay,
				"onupdate","ChangeVal"
				));			
		}
		// This second fade runs alongside the effect above, on the same object's Image.
		if (mb_WithAlphaFade) {		
			iTween.ValueTo (this.gameObject,iTween.Hash(
				"from",this.gameObject.GetComponent<UnityEngine.UI.Image>().color.a,
				"to", mf_AlphaVal,
				"Time", mf_Time-0.1f,
				"delay",mf_Delay,			
				"easetype", effectType,
				"onupdate","SpriteFade",
				"oncomplete","OnSpriteFadeComplete",
				"oncompletetarget",this.gameObject
				));
		}
		if (mb_isBG) {
			this.GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
	}
	/// <summary>
	/// iTween finds the callbacks below by name, so renaming one means changing the matching
	/// onupdate or oncomplete string too.
	/// </summary>
	void ChangeVal(float newVal){
		this.gameObject.GetComponent<UnityEngine.UI.Image>().fillAmount = newVal;
	}
	/// <summary>
	/// TextFade and SpriteFade keep the component's current RGB and replace only alpha with the
	/// tweened value.
	/// </summary>
	public void TextFade(float value)
	{
		this.gameObject.GetComponent<UnityEngine.UI.Text>().color =new Color(this.gameObject.GetComponent<UnityEngine.UI.Text>().color.r,this.gameObject.GetComponent<UnityEngine.UI.Text>().color.g,this.gameObject.GetComponent<UnityEngine.UI.Text>().color.b,value);
	}
	public void OnTextFadeComplete()
	{ 
		this.gameObject.GetComponent<UnityEngine.UI.Text>().color =new Color(this.gameObject.GetComponent<UnityEngine.UI.Text>().color.r,this.gameObject.GetComponent<UnityEngine.UI.Text>().color.g,this.gameObject.GetComponent<UnityEngine.UI.Text>().color.b,mf_AlphaVal);
	}
	public void SpriteFade(float value)
	{
		this.gameObject.GetComponent<UnityEngine.UI.Image>().color =new Color(this.gameObject.GetComponent<UnityEngine.UI.Image>().color.r,this.gameObject.GetComponent<UnityEngine.UI.Image>().color.g,this.gameObject.GetComponent<UnityEngine.UI.Image>().color.b,value);
	}
	public void OnSpriteFadeComplete()
	{ 
		this.gameObject.GetComponent<UnityEngine.UI.Image>().color =new Color(this.gameObject.GetComponent<UnityEngine.UI.Image>().color.r,this.gameObject.GetComponent<UnityEngine.UI.Image>().color.g,this.gameObject.GetComponent<UnityEngine.UI.Image>().color.b,mf_AlphaVal);
	}
	/// <summary>
	/// The reverse completions set alpha to 0, the fade-out target.
	/// </summary>
	public void OnSpriteFadeReverseComplete()
	{ 
		this.gameObject.GetComponent<UnityEngine.UI.Image>().color =new Color(this.gameObject.GetComponent<UnityEngine.UI.Image>().color.r,this.gameObject.GetComponent<UnityEngine.UI.Image>().color.g,this.gameObject.GetComponent<UnityEngine.UI.Image>().color.b,0);
	}
	public void OnTextFadeReverseComplete()
	{ 
		this.gameObject.GetComponent<UnityEngine.UI.Text>().color =new Color(this.gameObject.GetComponent<UnityEngine.UI.Text>().color.r,this.gameObject.GetComponent<UnityEngine.UI.Text>().color.g,this.gameObject.GetComponent<UnityEngine.UI.Text>().color.b,0);
	}
	/// <summary>
	/// Sends the element back out: slides finish in 0.1 seconds with linear easing and no delay,
	/// while scale, fade and fill wait mf_RevDelay.
	/// </summary>
	public void Reverse_Anim(){
		if (m_EffectType == e_EffectType.Slide) {
			switch (m_SlideFrom) {
			case e_SlideFrom.Left://Left
				// Slide targets are fixed local coordinates, x -1000 or 1000 or y 1000 or -1000,
				// not offsets from the resting position.
				iTween.MoveTo (this.gameObject, iTween.Hash (
					"x", -1000, 
					"looptype",loopType,
					"Time", 0.1, 
					"easeType", iTween.EaseType.linear, 
					"islocal", true,
					"delay",0
					)); 
				break;
			case e_SlideFrom.Right://Right
				iTween.MoveTo (this.gameObject, iTween.Hash (
					"x", 1000, 
					"looptype",loopType,
					"Time", 0.1, 
					"easeType", iTween.EaseType.linear, 
					"islocal", true,
					"delay",0
					)); 
				break;
			case e_SlideFrom.Up://Up
				iTween.MoveTo (this.gameObject, iTween.Hash (
					"y", 1000, 
					"looptype",loopType,
					"Time", 0.1, 
					"easeType", iTween.EaseType.linear, 
					"islocal", true,
					"delay",0
					)); 
				break;
			case e_SlideFrom.Down://Down
				iTween.MoveTo (this.gameObject, iTween.Hash (
					"y", -1000, 
					"looptype",loopType,
					"Time", 0.1, 
					"easeType", iTween.EaseType.linear, 
					"islocal", true,
					"delay",0
					)); 
				break;
			}
		} 
		else if (m_EffectType == e_EffectType.Scale) {
			// Shrinks x and y back to zero, the start state that Set_InitialPos sets for Scale.
			iTween.ScaleTo (this.gameObject, iTween.Hash (
				"x", 0,
				"y", 0,
				"Time", 0.1f,
				"delay", mf_RevDelay, 	
				"looptype",loopType,
				"islocal", true,
				"easetype", iTween.EaseType.linear
				)); 
		} 
		else if (m_EffectType == e_EffectType.AlphaFade) {
			if(mb_IsText)
			{
				// Unlike Call_Anim, the fade-out uses the full mf_Time and ends at alpha 0.
				iTween.ValueTo (this.gameObject,iTween.Hash(
					"from",this.gameObject.GetComponent<UnityEngine.UI.Text>().color.a,
					"to",0,
					"Time", mf_Time,
					"delay",mf_RevDelay,			
					"easetype", effectType,
					"onupdate","TextFade",
					"oncomplete","OnTextFadeReverseComplete",
					"oncompletetarget",this.gameObject
					));
			}				
			else
			{
				// Fades out to 0, as the Text branch does.
				iTween.ValueTo (this.gameObject,iTween.Hash(
					"from",this.gameObject.GetComponent<UnityEngine.UI.Image>().color.a,
					"to",0,
					"Time", mf_Time,
					"delay",mf_RevDelay,			
					"easetype", effectType,
					"onupdate","SpriteFade",
					"oncomplete","OnSpriteFadeReverseComplete",
					"oncompletetarget",this.gameObject
					));
			}			
		} 
		else if (m_EffectType == e_EffectType.ImageFill) {
			// Empties the fill from mf_FillVal down to 0 over mf_Time.
			iTween.ValueTo(this.gameObject,iTween.Hash(
				"from", mf_FillVal,
				"to", 0,
				"looptype",loopType,
				"Time", mf_Time, 
				"easeType", effectType, 
				"delay",mf_RevDelay,
				"onupdate","ChangeVal"
				));	
		}
		if (mb_WithAlphaFade) {
			iTween.ValueTo (this.gameObject,iTween.Hash(
				"from",this.gameObject.GetComponent<UnityEngine.UI.Image>().color.a,
				"to",0,
				"Time", mf_Time,
				"delay",mf_RevDelay,			
				"easetype", effectType,
				"onupdate","SpriteFade",
				"oncomplete","OnSpriteFadeReverseComplete",
				"oncompletetarget",this.gameObject
				));
		}
		// The background Image is hidden at once, while its own fade-out may still be running.
		if (mb_isBG) {
			this.GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
	}
}
