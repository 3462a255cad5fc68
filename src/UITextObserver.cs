/*
 * Writes the localized text for its key into a UI Text.
 */
using UnityEngine;

using UnityEngine.UI; 
public class UITextObserver : Observer
{

    public Text textHolder;


    public override void OnLanguageChanged(string value)
    {
        textHolder.text = value;
    }
}
