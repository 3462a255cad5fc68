/*
 * Runs a step-by-step tutorial over an editor screen while the static HelpMode is on. Start
 * schedules timed setup that locks most buttons and the inventory scroll view and shows the first
 * hint. Later steps are chosen by Nexthelp from the static Helpcount, which this class resets in
 * Awake but never advances, so callers set it before each call. Each step picks a hint sprite
 * number and a position, and ShowHelp swaps in the sprite, places it and turns the arrow. The
 * enable and disable helpers unlock one control at a time as the player moves on.
 */
using UnityEngine;
using UnityEngine.UI;
public class Tutorialhelp : MonoBehaviour
{
    public static bool HelpMode = true;

    public string Allimages = "***********imgs****";

    public GameObject Objlistpar, Themeslistpar, Inventorybtn, Themebtn, Scorebar, Inventorylist, Snapbtn, Themesbtn, Endpointbtn, Startpointbtn, Testlevelbtn;
    public InventoryList _Inventlist;
    public MainView _mainview;
    /// <summary>
    /// Step selector for Nexthelp, set from outside this class.
    /// </summary>
    public static int Helpcount;

    public static Tutorialhelp Obj;
    public GameObject Help_images;
    public GameObject HelpHolder;
    public GameObject Arrow;
    public GameObject okBtn;

    /// <summary>
    /// One-based index into the tutImages array of TutSprite; ShowHelp reads entry HelpNum - 1.
    /// </summary>
    public static int HelpNum;

    /// <summary>
    /// Xpos and Ypos persist between steps, so a step that sets no position reuses the last one.
    /// </summary>
    public static int Xpos;
    public static int Ypos;


    // Use this for initialization
    void Awake()
    {

        HelpHolder.SetActive(false);
        Obj = this;
        if (HelpMode)
        {
            Helpcount = 0;
        }


    }

    void Start()
    {

        if (HelpMode)
        {

            Help_images.SetActive(false);
            // Both button calls are scheduled at one second, and the scroll view is locked a
            // second after them.
            Invoke("Disablescrollbar", 2f);
            Invoke("Disableallbtns", 1f);
            Invoke("Checknow", 1f);


        }


    }

    public void Nexthelp()
    {

        Debug.Log("help count " + Helpcount);
        switch (Helpcount)
        {
            case 1:
                {
                    HelpHolder.SetActive(false);

                    break;
                }
            case 2:
                {
                    HelpHolder.SetActive(false);
                    HelpNum = 2;
                    Xpos = -401;
                    Ypos = 119;
                    // The short delay lets the hidden holder stay off briefly before CallAfterDlay
                    // shows the next hint.
                    Invoke("CallAfterDlay", 0.5f);
                    break;
                }
            case 3:
                {
                    HelpNum = 2;
                    Xpos = -383;
                    Ypos = 107;
                    // Direction 4 leaves the image where it is and hides the arrow, yet the stored
                    // position is kept for the following steps.
                    ShowHelp(HelpNum, 0, 0, 4);

                    break;
                }
            case 4:
                {
                    HelpNum = 3;
                    // No position is set here, so after case 3 this shows image 3 at (-383, 107).
                    Invoke("CallAfterDlay", 0.5f);
                    break;
                }
            case 5:
                {
                    HelpNum = 4;
                    Invoke("CallAfterDlay", 0.5f);
                    break;
                }
            case 6:
                {
                    HelpNum = 5;
                    Xpos = 0;

                    Ypos = 0;
                    Invoke("CallAfterDlay", 0.5f);
                    break;
                }
            case 7:
                {
                    HelpNum = 6;
                    HelpHolder.SetActive(false);

                    break;
                }
            case 8:
                {
                    HelpNum = 7;
                    Invoke("CallAfterDlay", 0.5f);
                    okBtn.SetActive(true);

                    break;
                }



        }
    }
    /// <summary>
    /// Always passes direction 5, which moves the hint image to the stored position and hides the
    /// arrow.
    /// </summary>
    void CallAfterDlay()
    {
        ShowHelp(HelpNum, Xpos, Ypos, 5);
    }

    public void gotoEditor()
    {
        AllMenuController_BikeMaster.startwithPage = 2;
        loading.LoadTheLevel("MainMenu");
    }

    /// <summary>
    /// HelpNum must be 1 or more, since the sprite index is HelpNum - 1.
    /// </summary>
    public void ShowHelp(int HelpNum, float xpos = 0, float ypos = 0, int direction = 4)
    {
        HelpHolder.SetActive(true);

        Help_images.GetComponent<Image>().sprite = Help_images.GetComponent<TutSprite>().tutImages[HelpNum - 1];
        Help_images.SetActive(true);
        Arrow.transform.localPosition = new Vector3(xpos, ypos, 0);
        Arrow.SetActive(false);

        // Only direction 5 moves the image; other values leave it where the previous step put it.
        if (direction == 5)
        {
            Help_images.transform.localPosition = new Vector3(xpos, ypos, 0);
        }
        // Directions 0 to 3 rotate the arrow by 180, 90, 0 and 270 degrees on z and show it; any
        // other value hides it.
        switch (direction)
        {
            case 0:
                Arrow.transform.localEulerAngles = new Vector3(0, 0, 180);
                Arrow.SetActive(true);
                break;
            case 1:
                Arrow.transform.localEulerAngles = new Vector3(0, 0, 90);
                Arrow.SetActive(true);
                break;
            case 2:
                Arrow.transform.localEulerAngles = new Vector3(0, 0, 0);
                Arrow.SetActive(true);
                break;
            case 3:
                Arrow.transform.localEulerAngles = new Vector3(0, 0, 270);
                Arrow.SetActive(true);
                break;

            default:
                Arrow.SetActive(false);
                break;
        }
    }

    public void Disableallbtns()
    {
        Inventorybtn.GetComponent<Button>().enabled = false;



        Snapbtn.GetComponent<Button>().enabled = false;



        Themebtn.GetComponent<Button>().enabled = false;


        Endpointbtn.GetComponent<Button>().enabled = false;
        Testlevelbtn.GetComponent<Button>().enabled = false;
        foreach (Transform child in Objlistpar.transform)
        {
            if (child.name == "InventoryObj")
            {
                child.GetComponent<Button>().enabled = false;
            }
		}

		// Shows the first hint with the arrow at (-579, 72), turned 180 degrees.
		ShowHelp(1, -579, 72, 0);


    }
    void Checknow()
    {

        // Leaves only the children named InventoryObj clickable and disables every other child of
        // the object list.
        foreach (Transform child in Objlistpar.transform)
        {
            if (child.name == "InventoryObj")
            {
                child.GetComponent<Button>().enabled = true;
            }
            else
            {
                child.GetComponent<Button>().enabled = false;
            }
		}

	}
    void Disablescrollbar()
    {
        Inventorylist.GetComponent<ScrollRect>().enabled = false;
    }


    public void Disableobjbutton()
    {
        foreach (Transform child in Objlistpar.transform)
        {
            if (child.name == "InventoryObj")
            {
                child.GetComponent<Button>().enabled = false;
            }
		}

		Inventorybtn.GetComponent<Button>().enabled = false;

    }
    public void Enableendpoint()
    {
       Endpointbtn.GetComponent<Button>().enabled = true;

    }
    /// <summary>
    /// Its only effect is to make the end point button clickable again.
    /// </summary>
    public void HideRTController()
    {
        Enableendpoint();
    }

    public void DisbleStartPoint()
    {
        Startpointbtn.GetComponent<Button>().enabled = false;
    }



    void Update()
    {

    }
}
