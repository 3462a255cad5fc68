using UnityEngine;

// The UI world page: each world button calls SelectWorld with its number. An open world becomes
// selectedWorld (1-based, read by every level and star key) and its levels open; a world past
// the unlocked count (levels_Wa_Unlocked, set by the stars) stays closed.
public class SelectWorld_BM : MonoBehaviour
{
    public static int selectedWorld = 1;

    public Menu_BikeMaster menuScriptRef;

    public LevelSelection_BikeMaster lvlSelectionRef;

    // One lock overlay per world, world 1 first.
    public GameObject[] worldLocks;

    public void Open()
    {
        gameObject.SetActive(true);
        int unlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1);
        for (int i = 0; i < worldLocks.Length; i++)
        {
            worldLocks[i].SetActive(i + 1 > unlocked);
        }
        BackNavController.Instance.Checklist(gameObject);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void SelectWorld(int world)
    {
        if (world > PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1))
        {
            return;
        }
        selectedWorld = world;
        Close();
        lvlSelectionRef.Open();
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
