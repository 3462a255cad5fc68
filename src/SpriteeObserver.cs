/*
 * Swaps targetImg to the sprite at the current language index, ignoring the passed text.
 */
using UnityEngine;

using UnityEngine.UI;
public class SpriteeObserver : Observer {

	public SpriteRenderer targetImg;
	public Sprite[] sourceSprites;
	
	
	public override void OnLanguageChanged (string val)
	{
		targetImg.sprite = sourceSprites[LanguageHandler.currentLanguageIndex];
		
	}
}
