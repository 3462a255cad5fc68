/*
 * Registers each enabled localized component with LanguageHandler and, unless a scene is loading,
 * hands it its key's current-language text at once.
 */
using UnityEngine;

public abstract class Observer : MonoBehaviour
{
	public string key;
	void OnEnable()
	{ 
		LanguageHandler.observers.Add(this);

		if (!LanguageHandler.isSceneLoading)
			OnLanguageChanged(LanguageHandler.GetCurrentLanguageText(key));
		
	
	}

	void OnDisable()
	{ 
		LanguageHandler.observers.Remove(this);
	}
	
	public abstract void OnLanguageChanged(string value);
	
}
