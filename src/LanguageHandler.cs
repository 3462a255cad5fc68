using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using Localization;

// Reads the language file (Resources/Languages.xml) and keeps the chosen language (saved in
// PlayerPrefs): the registered observers (texts and sprites) follow it, and so does languageSetup.
// Lives from the first scene on.
public class LanguageHandler : MonoBehaviour
{
    public static LanguageHandler Instance;

    public static List<Observer> observers = new List<Observer>();

    // Set until the handler has read the file and the saved choice; observers that register
    // before then are filled when it has.
    public static bool isSceneLoading = true;

    public static int currentLanguageIndex = 0;

    public const string languageKey = "LanguageIndex";

    // The languages in the file's order (the dropdown's order) and their lower-case local names.
    public static List<Language> languages;
    public static List<string> localNames;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        LoadLanguages();
        currentLanguageIndex = PlayerPrefs.GetInt(languageKey, 0);
        isSceneLoading = false;
        UpdateObservers();
    }

    public static void LoadLanguages()
    {
        if (languages != null)
            return;
        languages = new List<Language>();
        localNames = new List<string>();
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(Resources.Load<TextAsset>("Languages").text);
        foreach (XmlElement lang in doc.DocumentElement.GetElementsByTagName("language"))
        {
            languages.Add(new Language(lang.GetAttribute("name")));
            localNames.Add(lang.GetAttribute("local"));
        }
        // "all" gives one text (a name) to every language.
        foreach (XmlElement text in doc.DocumentElement.GetElementsByTagName("text"))
        {
            for (int i = 0; i < languages.Count; i++)
            {
                string value = text.HasAttribute("all") ? text.GetAttribute("all") : text.GetAttribute(localNames[i]);
                languages[i].SetKeyValue(text.GetAttribute("key").ToLower(), value);
            }
        }
    }

    // Empty for a key the file does not hold.
    public static string TextOf(int languageIndex, string key)
    {
        LoadLanguages();
        return languages[languageIndex].ValueOfKey(key.ToLower());
    }

    public static string GetCurrentLanguageText(string key)
    {
        return TextOf(currentLanguageIndex, key);
    }

    // languageName as the dropdown shows it; case and spaces around it do not matter.
    public void SetLanguageIndex(string languageName)
    {
        string wanted = new Language(languageName).name;
        int index = languages.FindIndex(l => l.name == wanted);
        if (index < 0)
            return;
        currentLanguageIndex = index;
        PlayerPrefs.SetInt(languageKey, index);
        UpdateObservers();
        if (languageSetup.langObj != null)
            languageSetup.langObj.SetLanguage(index + 1);
    }

    void UpdateObservers()
    {
        foreach (Observer observer in observers.ToArray())
        {
            observer.OnLanguageChanged(GetCurrentLanguageText(observer.key));
        }
    }
}
