/*
 * Runs a four-page store screen. On enable it animates its object groups in, updates the prev/next
 * buttons and fills price labels from PlayerPrefs. The page buttons slide the Slider between fixed
 * local x positions. Every third navigation call schedules an offer popup one second later. That
 * popup alternates between unlocking all levels and all bikes, and its purchase maps to product
 * index 10 or 11.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorePage_BM : MonoBehaviour
{
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    public GameObject[] objectsType4;
    public Text[] itemsTxt;
    public GameObject Slider;
    public Transform[] pagePoses;
    public Transform[] prvNxtBtns;
    int AtPosition = 0;
    /// <summary>
    /// Local x target for the Slider on each page; index selects one, so it stays between 0 and 3.
    /// </summary>
    int[] StorePos = { 0, -1215, -2426, -3730 };
    float moveValue = 1000;
    int index = 0;
    public GameObject UnLockAllLevelsAndBikesPage;
    public Text UnlockAllBikesText;
    /// <summary>
    /// Static, so the count is shared by every instance and carries over between openings of the
    /// page.
    /// </summary>
    static int StorePageCount = 0;
    /// <summary>
    /// Static toggle that makes ShowUnlockAllLevels alternate between the levels and bikes offers.
    /// </summary>
    static int temp = 0;
    private int UnlockPurchaseCount;

    void Start()
    {
        HideUnlockAllLevels();
    }

    private void OnEnable()
    {
        // The delay staggers the entrances: 0.2, 0.4, 0.6 seconds for the first group. The fourth
        // group goes on from wherever the second group's loop left it, so with three objects in
        // group two it starts at 0.5.
        float delay = 0.2f;
        for (int i = 0; i < objectsType1.Length; i++)
        {
            // Stopping first keeps a reopen from stacking a new tween on one still running.
            iTween.Stop(objectsType1[i]);
            iTween.MoveFrom(objectsType1[i], iTween.Hash("y", objectsType1[i].transform.position.y + moveValue, "time", 1, "delay", delay));
            delay += 0.2f;
        }
        delay = 0.2f;
        for (int i = 0; i < objectsType2.Length; i++)
        {
            iTween.Stop(objectsType2[i]);
            iTween.MoveFrom(objectsType2[i], iTween.Hash("y", objectsType2[i].transform.position.y - moveValue, "time", 0.5f, "delay", delay));
            delay += 0.1f;
        }
        for (int i = 0; i < objectsType3.Length; i++)
        {
            iTween.Stop(objectsType3[i]);
            iTween.FadeFrom(objectsType3[i], iTween.Hash("a", 0, "time", 1));
        }
        for (int i = 0; i < objectsType4.Length; i++)
        {
            iTween.Stop(objectsType4[i]);
            iTween.MoveFrom(objectsType4[i], iTween.Hash("x", -1000, "time", 1, "delay", delay));
            delay += 0.2f;
        }
        handlePrvNxtButtons();
        AssaingPrices();
    }

    void AssaingPrices()
    {
        for (int i = 0; i < itemsTxt.Length; i++)
        {
            // Each label uses the product id at the same index as its PlayerPrefs key and shows
            // "Buy" when no price is stored. productIds needs at least as many entries as
            // itemsTxt.
            itemsTxt[i].text = PlayerPrefs.GetString(AdsManager.Instance.productIds[i].id, "Buy");
        }
    }
    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open()
    {
        gameObject.SetActive(true);
        UpdatePageStatus();
    }

    public void OpenMenu()
    {
        Close();
    }

    public void gotoPage(int page)
    {
        iTween.MoveTo(Slider, iTween.Hash("position", pagePoses[page].localPosition, "time", 0.5f, "isLocal", true));
        // Setting index as well means the next forward or back step continues from this page.
        AtPosition = index = page;
        handlePrvNxtButtons();
    }

    public void resetStore()
    {
        index = 0;
        iTween.MoveTo(Slider, iTween.Hash("x", StorePos[index], "time", 0.5f, "isLocal", true));
    }

    public void MoveStorePageF()
    {

        if (index < 3)
        {
            index += 1;
            iTween.MoveTo(Slider, iTween.Hash("x", StorePos[index], "time", 0.5f, "isLocal", true));
        }
        handlePrvNxtButtons();
    }

    public void MoveStorePageB()
    {
        if (index > 0)
        {
            index -= 1;
            iTween.MoveTo(Slider, iTween.Hash("x", StorePos[index], "time", 0.5f, "isLocal", true));
        }
        handlePrvNxtButtons();
    }

    void handlePrvNxtButtons()
    {
        if (index == 0)
        {
            prvNxtBtns[0].gameObject.SetActive(false);
            prvNxtBtns[1].gameObject.SetActive(true);
        }
        else if (index == 3)
        {
            prvNxtBtns[0].gameObject.SetActive(true);
            prvNxtBtns[1].gameObject.SetActive(false);
        }
        else
        {
            prvNxtBtns[0].gameObject.SetActive(true);
            prvNxtBtns[1].gameObject.SetActive(true);
        }
        // Counts every call, including OnEnable, gotoPage and presses that cannot move past the
        // first or last page.
        StorePageCount++;
        Debug.Log("StorePageCount" + StorePageCount);
        if (StorePageCount >= 3)
        {
            StorePageCount = 0;
            Invoke("ShowUnlockAllLevels", 1);
        }
    }

    public void BuyItem(int itemIndex)
    {
        Purchaser.Instance.BuyProductID(itemIndex);
    }


    public void backClose()
    {
        Close();
    }

    public void UpdatePageStatus()
    {
        // Removing before adding keeps repeated Open calls from registering checkBack more than
        // once.
        BackNavController.backfunctionEvent -= checkBack;
        BackNavController.backfunctionEvent += checkBack;
        // This is a substring test, so a page whose name is contained in another page's entry is
        // not added again.
        if (!(BackNavController.pageNavigationStr.Contains("" + name)))
        {
            BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
            BackNavController.Instance.Checklist(gameObject);
        }

    }

    void checkBack()
    {
        if (gameObject.activeSelf)
        {
        }
    }

    public void ShowUnlockAllLevels()
    {
        // Trace with levels and bikes both locked: temp 0 offers levels and becomes 1, then the
        // next call offers bikes and becomes 2. The call after that resets it to 0.
        if (temp > 1)
            temp = 0;
        if (temp == 0 && !PlayerPrefs.HasKey(StoreManager.AllLevelsUnlocked))
        {
            UnlockAllBikesText.text = "Unlock All Levels";
            UnlockPurchaseCount = 0;
             temp = temp + 1;
            UnLockAllLevelsAndBikesPage.SetActive(true);
        }
        
        else if(!UpgradeController_BM.IsAllBikesUnlocked())
        {
            UnlockAllBikesText.text = "Unlock All Bikes";
            UnlockPurchaseCount = 1;
             temp = temp + 1;
            UnLockAllLevelsAndBikesPage.SetActive(true);
        }

        else if (!PlayerPrefs.HasKey(StoreManager.AllLevelsUnlocked))
        {
            UnLockAllLevelsAndBikesPage.SetActive(true);
        }
        else
        {
            UnLockAllLevelsAndBikesPage.SetActive(false);
        }
    }

    public void HideUnlockAllLevels()
    {
        UnLockAllLevelsAndBikesPage.SetActive(false);
    }

    public void PurchaseAllLeveslAndBike()
    {
        // UnlockPurchaseCount set by the offer shown gives product 10 for levels and 11 for bikes.
        Purchaser.Instance.BuyProductID(UnlockPurchaseCount + 10);
        HideUnlockAllLevels();
    }
}
