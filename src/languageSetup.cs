using UnityEngine;

// The texts that look up their key (setLanguageText, the garage, the rate popup) in the language
// file, in the chosen language; the fonts they use. Lives from the first scene on.
public class languageSetup : MonoBehaviour
{
    public static languageSetup langObj;

    public delegate void languageSetupHandler();
    public static event languageSetupHandler languageSetupEvent;

    public Font[] LanguageFonts;
    public Font buttonsFont;

    // 1-based place of the chosen language in the file (1 is English) and its lower-case local name.
    [HideInInspector]
    public int index = 1;
    [HideInInspector]
    public string localLanguage = "english";

    void Awake()
    {
        langObj = this;
        DontDestroyOnLoad(gameObject);
        SetLanguage(PlayerPrefs.GetInt(LanguageHandler.languageKey, 0) + 1);
    }

    public void SetLanguage(int languageIndex)
    {
        LanguageHandler.LoadLanguages();
        index = languageIndex;
        localLanguage = LanguageHandler.localNames[index - 1];
        if (languageSetupEvent != null)
            languageSetupEvent();
    }

    // Empty for a key the file does not hold.
    public string getTxtFromXml(string key)
    {
        return LanguageHandler.TextOf(index - 1, key);
    }

    // The key itself for a key the file does not hold.
    public string getNsetText(string key)
    {
        string text = getTxtFromXml(key);
        return text == string.Empty ? key : text;
    }
}
