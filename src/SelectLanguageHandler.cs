/*
 * Shows LanguageHandler's current language index in the dropdown on Awake and passes the selected
 * caption text back when SelectLanguage is called.
 */
using UnityEngine;

using UnityEngine.UI;
public class SelectLanguageHandler : MonoBehaviour
{
    public Dropdown dropDownListMultiLanguage;


    void Awake()
    {
        dropDownListMultiLanguage.value = LanguageHandler.currentLanguageIndex;
    }




    public void SelectLanguage()
    {
        LanguageHandler.Instance.SetLanguageIndex(dropDownListMultiLanguage.captionText.text);
    }

}
