/*
 * Builds the list of downloaded levels. The "ulevelss" setting is split on underscores into level
 * names, and for each name a copy of refObj is placed under sliderpage with that name and a
 * thumbnail picked from aa by the level's stored skybox number.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderControlHorizontal : MonoBehaviour
{
    public static bool[] locks = new bool[] { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    public GameObject sliderpage;
    string clickedon = string.Empty;
    bool mousedown;
    float inix, finx, diff;
    Vector3 sliderpos;
    int totalButtons = 10;
    float minXLimit = -1.2f;
    float maxXLimit;
    float outspeed = 0f;
    bool directclick;
    public Sprite[] aa;
    public static SliderControlHorizontal mee;
    GameObject[] iconArray;
    public GameObject refObj;
    string[] allDownloadedItes;
    public Scrollbar _scroller;

    public static bool levelsDownloaded;
    /// <summary>
    /// mee gives other code access to this instance, and clearing levelsDownloaded here lets
    /// setDownloadedItems build buttons once per Awake.
    /// </summary>
    void Awake()
    {
        mee = this;
        levelsDownloaded = false;
        Invoke("SetScrolValToZero", 0.5f);
    }
    void SetScrolValToZero()
    {
        _scroller.value = 0;
    }
    public void setDownloadedItems()
    {
        print("setDownloadedItem=" + PlayerPrefs.GetString("ulevelss"));
        // Strings of two characters or fewer count as no levels. A longer string like "a_b" yields
        // two names, and a trailing underscore yields an empty last name.
        if (PlayerPrefs.GetString("ulevelss").Length > 2)
        {
            allDownloadedItes = PlayerPrefs.GetString("ulevelss").Split('_');
        }
        else
        {
            allDownloadedItes = new string[0];
        }
        print(totalButtons + "fff");
        totalButtons = allDownloadedItes.Length;
        // The array is replaced for the new count even when the guard below skips creation.
        iconArray = new GameObject[totalButtons];
        if (levelsDownloaded)
        {
            Debug.Log("levelsDownloaded" + levelsDownloaded);
        }
        else
        {
            Debug.Log("levelsDownloaded");
            levelsDownloaded = true;
            for (int i = 0; i < totalButtons; i++)
            {
                iconArray[i] = Instantiate(refObj);
                iconArray[i].SetActive(true);
                iconArray[i].transform.parent = sliderpage.transform;
                iconArray[i].transform.localScale = Vector3.one;
                iconArray[i].transform.localRotation=Quaternion.identity;
                iconArray[i].name = "Button" + i;
                iconArray[i].GetComponent<prevDonloaded>().levelName = allDownloadedItes[i];
                print("skybox==" + PlayerPrefs.GetInt(allDownloadedItes[i] + "skyboxnumber"));
                // The skybox number must be a valid index into aa, and a missing key reads as 0.
                iconArray[i].GetComponent<prevDonloaded>().myLvlGui.overrideSprite = aa[PlayerPrefs.GetInt(allDownloadedItes[i] + "skyboxnumber")];
            }
        }

    }



}
