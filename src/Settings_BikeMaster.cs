using UnityEngine;

// The settings page (music and sound toggles: MuteMusic, MuteSounds; language: SelectLanguageHandler).
public class Settings_BikeMaster : MonoBehaviour
{
    public Menu_BikeMaster menuScriptRef;

    public void Open()
    {
        gameObject.SetActive(true);
        BackNavController.Instance.Checklist(gameObject);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }

    public void backClose()
    {
        OpenMenu();
    }
}
