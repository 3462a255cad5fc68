/*
 * Fills a UI Text or a TextMesh with the string for the current language, looked up by
 * txtAttribute or by the GameObject name, and sets the matching font and size. While enabled it
 * listens for language changes and refreshes half a second after each one. Arabic text is reshaped
 * before display.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class setLanguageText : MonoBehaviour {
	public string txtAttribute = string.Empty;
	public bool isScalabel = true;
	private Text txtRef;
	private string textFrmXml;
	private TextMesh textMeshRef;
	public bool isFB_Txt;
	public bool isButton;

	public bool needDelay;
	int  myIntFontSize;
	void Awake(){
	
	}
	void Start () {
		// An empty key falls back to the GameObject name.
		if (txtAttribute.Equals (string.Empty)) {
			txtAttribute = gameObject.name;
		}
		if (gameObject.GetComponent<Text> ()) {
			txtRef = GetComponent<Text> ();
		} else if (gameObject.GetComponent<TextMesh> ()) {
			textMeshRef = GetComponent<TextMesh> ();
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnEnable(){

		languageSetup.languageSetupEvent += languageSetupEventHandler;

		if (txtRef == null && gameObject.GetComponent<Text> ()) {
			txtRef = GetComponent<Text> ();
		} else if (textMeshRef == null && gameObject.GetComponent<TextMesh> ()) {
			textMeshRef = GetComponent<TextMesh> ();
		}

		// The size read on enable is the base that setText restores before any language-specific
		// shrink.
		if (txtRef != null) {
			myIntFontSize = txtRef.fontSize;
		}
		if(textMeshRef != null){
			myIntFontSize = textMeshRef.fontSize;
		}
		if (!needDelay) {
			setText ();
		} else {
			Invoke ("setText", 0.5f);
		}
	}
		
	/// <summary>
	/// Unsubscribing stops the static event from calling back into disabled objects.
	/// </summary>
	void OnDisable()
	{
		languageSetup.languageSetupEvent -= languageSetupEventHandler;

	}

	public void setText(){
		if (isFB_Txt) {
			txtAttribute = transform.gameObject.name;
		}
		// Keys are lowercased before lookup; an empty result leaves the text, font and size as
		// they were, apart from the Arabic step below.
		textFrmXml = languageSetup.langObj.getTxtFromXml (txtAttribute.ToLower());
		if (!textFrmXml.Equals (string.Empty)) {
			// Underscores in the stored string become line breaks, so "press_to_start" shows as
			// three lines.
			string[] texts = textFrmXml.Split ('_');
			textFrmXml = texts [0];
			if (texts.Length > 1) {
				for (int i = 1; i < texts.Length; i++) {
					textFrmXml = textFrmXml + "\n" + texts [i];
				}
			}

			int fontIndex = Mathf.Clamp (languageSetup.langObj.index - 1, 0, languageSetup.langObj.LanguageFonts.Length - 1);
			fontIndex = 0;
			if (languageSetup.langObj.index == 1 && isButton) {
				txtRef.font = languageSetup.langObj.buttonsFont;
			} else if (languageSetup.langObj.index == 1 && !isButton) {
				if (txtRef != null) {
					txtRef.font = languageSetup.langObj.LanguageFonts [fontIndex];
				} 
				if (textMeshRef != null) {
					textMeshRef.font = languageSetup.langObj.LanguageFonts [fontIndex];
				} 
			} else {
				if (txtRef != null) {
					txtRef.font = languageSetup.langObj.LanguageFonts [fontIndex];
				}
				if (textMeshRef != null) {
					textMeshRef.font = languageSetup.langObj.LanguageFonts [fontIndex];
				}
			}

			if (txtRef != null) {
				txtRef.fontSize = myIntFontSize;
			} 
			if (textMeshRef != null) {
				textMeshRef.fontSize = myIntFontSize;
			}
		
			if (isScalabel) {
				// Languages at index 7 and 9 get 80% of the base size when scaling is allowed, so
				// 40 becomes 32.
				if (languageSetup.langObj.index == 9 || languageSetup.langObj.index == 7) {
					if (txtRef != null) {

						txtRef.fontSize = Mathf.RoundToInt (myIntFontSize * 0.8f);
					} 
					if (textMeshRef != null) {
						textMeshRef.fontSize = Mathf.RoundToInt (myIntFontSize * 0.8f);
					}
				}
			}
			if (txtRef != null) {
				txtRef.font = languageSetup.langObj.index == 1 && isButton ? languageSetup.langObj.buttonsFont : languageSetup.langObj.LanguageFonts [fontIndex];
				txtRef.text = textFrmXml;
			}
			if(textMeshRef != null){
				textMeshRef.font = languageSetup.langObj.LanguageFonts [fontIndex];
				textMeshRef.text =textFrmXml;
			}

		}

		// Arabic output is passed through ArabicFixer, which reshapes and orders the letters for
		// display.
		if (languageSetup.langObj.localLanguage == "arabic") {
			if (textMeshRef != null) {
				textMeshRef.text = ArabicFixer.Fix (textFrmXml, false, false);
			} 
			if (txtRef != null) {
				txtRef.text = ArabicFixer.Fix (textFrmXml, false, false);
			}
		}
	}

	/// <summary>
	/// Waits 0.5 seconds after a language change before refreshing the text.
	/// </summary>
	public void languageSetupEventHandler()
	{
		Invoke ("setText", 0.5f);
	}
	


}
