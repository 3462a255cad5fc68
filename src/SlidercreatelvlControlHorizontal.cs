/*
 * Builds the list of levels the player created from the "createulevels" setting, split on
 * underscores. For each level it clones refObj under sliderpager and fills its prevCreated
 * component from settings keyed by the level name plus a suffix. Published levels show their play,
 * share, play-count and code controls, while unpublished ones show only the edit control. Buttons
 * are built once per Awake.
 */
using UnityEngine;
using UnityEngine.UI;
public class SlidercreatelvlControlHorizontal : MonoBehaviour
{
    public static bool[] locks = new bool[] { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };


    public GameObject sliderpager;
    string clickedon = string.Empty;
    bool mousedown;
    float inix, finx, diff;
    Vector3 sliderpos;
    int totalButtons = 5;
    float minXLimit = -1.2f;
    float maxXLimit;
    float outspeed = 0f;
    bool directclick;
    public Sprite[] aa;
    public static SlidercreatelvlControlHorizontal mee;
    GameObject[] iconArray;
    public GameObject refObj;
    string[] allCreatedItes;
    public Scrollbar _scroller;
    public static bool levelsCreated, createlvledit;
    void Awake()
    {
        // mee exposes this instance, and levelsCreated is reset so the next setCreatedItems call
        // builds the buttons.
        mee = this;
        levelsCreated = false;
        Invoke("SetScrolValToZero", 0.5f);
    }
    void SetScrolValToZero()
    {
        _scroller.value = 0;
    }
    public void setCreatedItems()
    {
        print("mirono allcreatedlevels=" + PlayerPrefs.GetString("createulevels"));
        // Two characters or fewer mean no levels, while a string like "x_y" gives two names.
        if (PlayerPrefs.GetString("createulevels").Length > 2)
            allCreatedItes = PlayerPrefs.GetString("createulevels").Split('_');
        else
            allCreatedItes = new string[0];

        totalButtons = allCreatedItes.Length;
        print(totalButtons + "totalButtons----");
        iconArray = new GameObject[totalButtons];
        print(allCreatedItes.Length + "levels");
        minXLimit = -0.17f * totalButtons + 0.5f;
        // A second call before the next Awake creates nothing, though iconArray has already been
        // replaced above with empty slots.
        if (levelsCreated)
        {

        }
        else
        {
            levelsCreated = true;
            for (int i = 0; i < totalButtons; i++)
            {
                iconArray[i] = Instantiate(refObj);
                iconArray[i].transform.parent = sliderpager.transform;
                iconArray[i].name = "Button" + i;
                iconArray[i].transform.localScale = Vector3.one;
                iconArray[i].transform.localRotation = Quaternion.identity;
                iconArray[i].GetComponent<prevCreated>().levelName = allCreatedItes[i];
                // Per-level data comes from keys made by appending a suffix to the level name,
                // such as "xplaycount" and "xuname" for level x. A missing string key reads as
                // empty.
                iconArray[i].GetComponent<prevCreated>().totalPlays.text = PlayerPrefs.GetString(allCreatedItes[i] + "playcount");
                iconArray[i].GetComponent<prevCreated>().NameStringUname = PlayerPrefs.GetString(allCreatedItes[i] + "uname");
                print("previous created unames = " +allCreatedItes[i] + "uname =" + PlayerPrefs.GetString(allCreatedItes[i] + "uname"));
                print(PlayerPrefs.GetInt(allCreatedItes[i] + "skyboxnumber") + " ispublished data=" + allCreatedItes[i] + "ispublished");
                // The stored skybox number must index into aa, and a missing key gives 0.
                iconArray[i].GetComponent<prevCreated>().createlvlGui.overrideSprite = aa[PlayerPrefs.GetInt(allCreatedItes[i] + ("skyboxnumber"))];
                // Only the exact string "true" counts as published. Anything else, including a
                // missing key, gets the unpublished layout.
                if (PlayerPrefs.GetString(allCreatedItes[i] + "ispublished") == "true")
                {
                    print("yes mirono ispublished true..");
                    // createlvledit is shared and overwritten for each level, so after the loop it
                    // reflects only the last level. It stays unchanged when there are no levels.
                    createlvledit = false;
                    iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(false);
                    iconArray[i].GetComponent<prevCreated>().published.SetActive(true);
                    iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(true);
                    iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(true);
                    iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive( true);
                    iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive( true);
                }
                else
                {
                    print("no mirono ispublished not true..");
                    createlvledit = true;
                    iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(true);
                    iconArray[i].GetComponent<prevCreated>().published.SetActive(false);
                    iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(false);
                    iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(false);
                    iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive(false);
                    iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive(false);
                }
            }
        }
    }


}
