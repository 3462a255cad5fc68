/*
 * Shows user-created levels as tiles, in pages of 50 taken from
 * MironoJsonListParser.AllUserLevelsList. Tiles are built once data is ready, either at Start or
 * when topLevelsReadyEvent fires while this component is enabled. A loading animation stays
 * visible until the list holds more than one entry. ShowLevelsList maps a page button to its first
 * entry through tabSeries, rebuilds the tiles and disables only that button, and each rebuild
 * destroys the previous tiles before cloning new ones from refObj.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderControlVertical : MonoBehaviour
{
    public static bool[] locks = new bool[] { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    public GameObject sliderpage, loadingAnim;
    string clickedon = string.Empty;
    bool mousedown;
    float inix, finx, diff;
    Vector3 sliderpos;
    int totalButtons = 2;
    public float minXLimit;
    float maxXLimit = 0.4f;
    float outspeed = 0f;
    bool directclick;
    public static int currentSlectedTab = 1;
    public static SliderControlVertical mee;
    public Text headTxt, dataErrorText;
    GameObject[] iconArray;
    public GameObject refObj;
    int[] tabSeries = new int[] { 1, 51, 101, 151, 201, 251, 301, 351, 401, 451, 501, 551, 601, 651, 701, 751, 801, 851, 901, 951 };
    public int rows = 1;
    float yDeff = 2.0f;
    float TileVerticalCreationStart = 0.67f;
    int firstEntry;
    public Button[] allBtns;
    public GameObject sortListObject;
    public Scrollbar _scroller;
    // Use this for initialization
    void Start()
    {
        mee = this;
        // This overrides the field's initial 2, so iconArray and every page hold at most 50 tiles,
        // matching the 50-entry spacing of tabSeries.
        totalButtons = 50;
        print(totalButtons + "totalButtons");
        iconArray = new GameObject[totalButtons];
        dataErrorText.text = string.Empty;
        checkDataReadyForTiles();
        print("NetworkReachability.NotReachable " + Application.internetReachability);
        if (Application.internetReachability == NetworkReachability.NotReachable)
            dataErrorText.text = "Network Error..Pls check Internet..";

    }

    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable means a disabled list ignores data
        // arrivals, and the static event holds no delegate to a disabled instance.
        MironoJsonListParser.topLevelsReadyEvent += checkDataReadyForTiles;
    }

    void OnDisable()
    {
        MironoJsonListParser.topLevelsReadyEvent -= checkDataReadyForTiles;
    }
    public void checkDataReadyForTiles()
    {
        // A count of one still counts as not ready, so the loading animation stays on.
        if (MironoJsonListParser.AllUserLevelsList.Count > 1)
        {
            createTiles(SliderControlVertical.currentSlectedTab);
            loadingAnim.SetActive(false);
        }
        else
        {
            print("mirono list data not yet ready...");
            loadingAnim.SetActive(true);
        }
    }
    public void createTiles(int tabStart)
    {
        firstEntry = tabStart;
        clearTiles();
        Create();
        print("createTiles..");
    }
    void Create()
    {

        // The single-row branch does not read the list data. It lays out 49 tiles (indices 0 to
        // 48) two units apart starting at y 2, numbered 1 to 49, and positions them in world space
        // before parenting.
        if (rows == 1)
        {
            for (int i = 0; i < totalButtons - 1; i++)
            {
                iconArray[i] = Instantiate(refObj);
                iconArray[i].SetActive(true);
                iconArray[i].transform.position = new Vector3(0.3f, 2.0f + i * yDeff, .1f);
                iconArray[i].transform.parent = sliderpage.transform;
                iconArray[i].name = "Button" + i;
                iconArray[i].GetComponent<Tile>().srNoTxt.text = (i + 1).ToString();
            }
        }
        else
        {
            for (int i = 0; i < totalButtons; i++)
            {
                // Stops at the end of the list, e.g. 120 entries on tab 2 (firstEntry 101) give 19 tiles;
                // the error shows only when there are fewer than five tiles and the loading
                // animation is hidden.
                if (MironoJsonListParser.AllUserLevelsList.Count <= firstEntry + i)
                {
                    print("mirono stopping loop and returned..");
                    if(i<5)
                    {
                        if(!loadingAnim.activeSelf)
                        {
                            dataErrorText.text = "Data not available";
                        }
                    }
                    break;
                }
                iconArray[i] = Instantiate(refObj);
                iconArray[i].SetActive(true);
                iconArray[i].transform.SetParent(sliderpage.transform);
                iconArray[i].transform.localScale = Vector3.one;
                iconArray[i].transform.localRotation = Quaternion.identity;
                // The entry index is i + firstEntry; tabSeries starts at 1, so entry 0 is never shown.
                iconArray[i].SendMessage("TimeMsg", MironoJsonListParser.AllUserLevelsList[i +firstEntry]);
                // Any tile created clears an earlier error message.
                dataErrorText.text = string.Empty;
            }
            Invoke("SetScrolValToZero", 0.5f);
        }
    }
    void SetScrolValToZero()
    {
        _scroller.value = 0;
    }
    public void clearTiles()
    {
        Debug.Log("total tiles created" + totalButtons + " " + iconArray.Length);
        // Destroys whatever each slot holds. The array keeps the length set in Start, so later
        // builds overwrite the same slots.
        for (int i = 0; i < iconArray.Length; i++)
        {
            Destroy(iconArray[i]);
        }
    }
    void posDelay()
    {
        transform.position = new Vector3(0, minXLimit, 10);
    }


    public void ShowLevelsList(int serialNo)
    {
        // serialNo indexes tabSeries. For example, 2 gives first entry 101, so the page shows
        // entries 101 to 150 where the list has them.
        currentSlectedTab = tabSeries[serialNo];
        createTiles(currentSlectedTab);
        Debug.Log(" " + sortListObject.transform.childCount);
        allBtns = sortListObject.transform.GetComponentsInChildren<Button>();
        // All buttons under sortListObject are re-enabled and then only the one at serialNo is
        // disabled, so their order among the children must match tabSeries.
        for (int i = 0; i < allBtns.Length; i++)
        {
            allBtns[i].interactable = true;
        }
        Debug.Log("serialNo " + serialNo);
        allBtns[serialNo].interactable = false;

        // Only page 1 is titled as new levels, and every other page gets the top-levels heading.
        if (serialNo == 1)
        {
            headTxt.text = "New user created levels";
        }
        else
        {
            headTxt.text = "Top user created levels";
        }
    }



}
