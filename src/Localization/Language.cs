/*
 * Holds one language's strings by key, with its name stored upper-cased and trimmed.
 */
using System.Collections.Generic;
namespace Localization
{
    public class Language
    {
        public string name;
        public Dictionary<string, string> keyValuePair = new Dictionary<string, string>();

        public Language(string languageName)
        {
            this.name = languageName.ToUpper().Trim();
        }

        public string ValueOfKey(string key)
        {
            // An absent key yields an empty string rather than an error.
            if (keyValuePair.ContainsKey(key))
                return keyValuePair[key];
            else
                return string.Empty;
        }

        public void SetKeyValue(string key, string value)
        {
            // Dictionary.Add throws if the key is already present.
            keyValuePair.Add(key, value);
        }
    }
}
