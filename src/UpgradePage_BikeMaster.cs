/*
 * Screen object that hosts the upgrade controller. When enabled, it slides two object groups in
 * from above and below, counts the visit, and may open a discount pop-up. It moves the main camera
 * to a preset pose for each category. GotoLevel asks UpgradeController_BM.isItemLocked before
 * loading the game scene, and the static instance set in Awake lets the controller call back into
 * this page. Awake hides the object, so it appears only through Open.
 */
using System;
using UnityEngine;

public class UpgradePage_BikeMaster : MonoBehaviour
{
    public LevelSelection_BikeMaster lvlSelctionScript;

    public Menu_BikeMaster menuScriptRef;

    public UpgradeController_BM upgradeCtrScriptRef;

    public RateUs_BM rateScriptRef;

    public Share_BM shareRef;

    public DiscountPop_BM discountRef;

    public GameObject Loading;

    /// <summary>
    /// Vertical offset the two groups start from before sliding back into place.
    /// </summary>
    private float moveValue = 150f;

    public GameObject[] objectsType1;

    public GameObject[] objectsType2;

    public Transform upgradeCamPos;

    public Transform trouserCamPos;

    public Transform pantCamPos;

    public Transform helmetPos;

    public GameObject bikeObjectRef;

    public GameObject set1;

    public GameObject set2;

    public GameObject bikeUpgradeEffect;

    private Vector3 targPos = Vector3.zero;

    private Vector3 targRotation = Vector3.zero;

    public static int bikeUpgradeVisits = 0;

    public static UpgradePage_BikeMaster instance;

    private void OnEnable()
    {
        foreach (GameObject item in objectsType1)
        {
            iTween.Stop(item);
            // MoveFrom starts the object moveValue above its current y and animates it back;
            // stopping first keeps tweens from stacking when the page is re-enabled.
            iTween.MoveFrom(item, iTween.Hash(new object[]
            {
             "y",
             item.transform.position.y + moveValue,
             "time",
             1.5f,
             "delay",
             0f
            }));
        }
        foreach (GameObject item in objectsType2)
        {
            iTween.Stop(item);
            iTween.MoveFrom(item, iTween.Hash(new object[]
            {
             "y",
             item.transform.position.y - moveValue,
             "time",
             1.5f,
             "delay",
             0f
            }));
        }

        bikeUpgradeVisits++;
        CheckForDiscount();
    }

    /// <summary>
    /// Acts only when the ads manager's discount flag is set and not all bikes are unlocked. On the
    /// very first open (saved flag 0) the pop-up shows at once and the counter resets. After that
    /// it shows on every third visit after the last reset, e.g. visit 3.
    /// </summary>
    private void CheckForDiscount()
    {
        if (AdsManager.Instance.PackageDiscount && !UpgradeController_BM.IsAllBikesUnlocked())
        {

            if (PlayerPrefs.GetInt("FirstTimeOpen") == 0)
            {
                discountRef.AssignText("Share to support");
                discountRef.Open();
                bikeUpgradeVisits = 0;
                PlayerPrefs.SetInt("FirstTimeOpen", 1);
            }

            else if (bikeUpgradeVisits % 3 == 0)
            {
                bikeUpgradeVisits = 0;
                discountRef.AssignText("Share to support");
                discountRef.Open();
            }
        }
    }

    private void Awake()
    {
        instance = this;
        // Starts hidden; Open is the way the page is shown.
        gameObject.SetActive(false);
    }

    public void Close()
    {
        gameObject.SetActive(false);
        set1.SetActive(true);
        set2.SetActive(false);
    }

    public void Open()
    {
        gameObject.SetActive(true);
        menuScriptRef.menuSet.SetActive(true);
        set1.SetActive(false);
        set2.SetActive(true);
        UpdatePageStatus();
    }

    public void OpenLvlSelection()
    {
        Close();
        BS_Menu.Obj.ShowLevels();
    }

    /// <summary>
    /// Multiplayer skips the lock check entirely. Otherwise isItemLocked both checks the item and,
    /// if it is locked, starts the purchase or video path. Disabling the caller's collider blocks
    /// repeat presses while the scene loads.
    /// </summary>
    public void GotoLevel(GameObject Go = null)
    {
        if (Menu_BikeMaster.IsMultiPlayer || !upgradeCtrScriptRef.isItemLocked())
        {
            if (Go != null && Go.GetComponent<Collider>())
            {
                Go.GetComponent<Collider>().enabled = false;
            }
            Loading.SetActive(true);
            loading.LoadTheLevel("InGameNew");
        }
    }

    public void GotoLvlFromWC()
    {
        // The selected level number is stored one lower as levelToLoad.
        LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel - 1;
        loading.LoadTheLevel("InGameNew");
    }

    /// <summary>
    /// Categories 1, 2 and 3 each have their own camera pose; 0, 4 and any other index use
    /// upgradeCamPos. The camera moves and rotates there over 1 s after any running tween is
    /// stopped.
    /// </summary>
    public void moveCamTo(int categoryIndex)
    {
        if (categoryIndex == 1)
        {
            targPos = trouserCamPos.position;
            targRotation = trouserCamPos.rotation.eulerAngles;
        }
        else if (categoryIndex == 2)
        {
            targPos = helmetPos.position;
            targRotation = helmetPos.rotation.eulerAngles;
        }
        else if (categoryIndex == 3)
        {
            targPos = pantCamPos.position;
            targRotation = pantCamPos.rotation.eulerAngles;
        }
        else
        {
            targPos = upgradeCamPos.position;
            targRotation = upgradeCamPos.rotation.eulerAngles;
        }
        SetBikesRotation();
        iTween.Stop(Camera.main.gameObject);
        iTween.MoveTo(Camera.main.gameObject, iTween.Hash(new object[]
        {
             "position",
             targPos,
             "time",
             1
        }));
        iTween.RotateTo(Camera.main.gameObject, iTween.Hash(new object[]
        {
             "rotation",
             targRotation,
             "time",
             1
        }));
    }

    public void SetBikesRotation()
    {
        iTween.Stop(bikeObjectRef);
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource1Clip(1, 0f);
        }
        bikeUpgradeEffect.SetActive(true);
        // The effect hides itself after one second.
        Invoke("hidebikeEffect", 1f);
    }

    private void hidebikeEffect()
    {
        CancelInvoke("hidebikeEffect");
        bikeUpgradeEffect.SetActive(false);
    }

    public void AnimateBikeObject()
    {
        Debug.Log(" bef Complete");
        iTween.Stop(bikeObjectRef);
        // Stops the bike tween again after 1.1 s, which is just longer than the 1 s wait in the
        // navigation coroutines.
        Invoke("completeAnim", 1.1f);
    }

    public void completeAnim()
    {
        iTween.Stop(bikeObjectRef);
    }

    public void backClose()
    {
        Close();
        BS_Menu.Obj.ShowLevels();
    }

    /// <summary>
    /// Removing the handler before adding it keeps a single subscription. The page name is appended
    /// to the navigation string only if it is not already there.
    /// </summary>
    public void UpdatePageStatus()
    {
        BackNavController.backfunctionEvent -= checkBack;
        BackNavController.backfunctionEvent += checkBack;
        if (!BackNavController.pageNavigationStr.Contains(string.Empty + name))
        {
            BackNavController.pageNavigationStr += "_" + name;
            BackNavController.Instance.Checklist(gameObject);
        }
    }

    private void checkBack()
    {
        if (gameObject.activeSelf)
        {
        }
    }
}
