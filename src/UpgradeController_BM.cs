/*
 * Drives an upgrade screen with five categories (bike, jersey, helmet, pants, pack), each holding
 * ten items numbered 1 to 10. Choosing a category or item writes the choice into the
 * BikeUpgrade_Menu reference and refreshes the preview. It then reads a per-category lock array
 * loaded from saved preferences to decide whether to show a play button or a price with a buy
 * option. Buying deducts coins, clears the item's lock entry and saves the array, while items 4
 * and 7 unlock after a count of rewarded videos. Next and previous run as coroutines gated by
 * isReady, so only one transition plays at a time.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeController_BM : MonoBehaviour
{
    /// <summary>
    /// Per-category sprite set for the item type buttons; updateTypeButtonSkins reads skins[i] for
    /// every type button, so each set needs at least as many sprites as typeButtons has.
    /// </summary>
    [Serializable]
    public class TypeSkins
    {
        public Sprite[] skins;
    }

    /// <summary>
    /// One category's prices, where price[k] is the cost of item k + 1; AddPricesInfo fills it in
    /// Awake from the tables below, replacing any inspector values.
    /// </summary>
    [Serializable]
    public class PricesDetals
    {
        public int[] price;
    }

    /// <summary>
    /// Category names in index order; a name's position here is the category index used by buttons,
    /// buttonSkins, priceDetailsList and getCurrentCategoryKey.
    /// </summary>
    private string[] selections = new string[5]
    {
         "Bike", "Jersey", "Helmet", "Pants", "Pack"
    };

    public BikeUpgrade_Menu bikeUpgradeRef;

    public UpgradePage_BikeMaster upgradePageRef;
    public StorePage_BM storePageRef;

    /// <summary>
    /// Category buttons, indexed like selections; the current one is made non-interactable to mark
    /// it as selected.
    /// </summary>
    public Button[] buttons;
    /// <summary>
    /// Item buttons, where item n maps to typeButtons[n - 1]; their count is the upper bound for
    /// next/previous navigation.
    /// </summary>
    public Button[] typeButtons;
    public Button playButton;
    /// <summary>
    /// Index 0 is shown when the current item is playable, index 1 when it is locked.
    /// </summary>
    public Sprite[] plyButtonsSkins;

    public Text itemPriceTxt;

    public Text itemPriceTxt2;

    public TextMesh Buy_text;

    public GameObject ShareButton;

    public GameObject bikeDetails;

    public GameObject coinImg;

    public GameObject BuyAlert;

    public GameObject Specifications;

    public Image[] specsArray;

    public Sprite[] specsSkins;

    public Text _NameTxt;

    private string currentSelection = "Bike";

    /// <summary>
    /// Sprite index into specsSkins for the first spec bar, looked up directly by item number, so
    /// item 3 shows specsSkins[values[3]] = specsSkins[2].
    /// </summary>
    private int[] values = new int[]
    {
         0,
         3,
         1,
         2,
         3,
         3,
         2,
         3,
         4,
         4,
         4
    };

    /// <summary>
    /// Second spec bar, indexed the same way as values.
    /// </summary>
    private int[] values2 = new int[]
    {
         3,
         1,
         2,
         4,
         3,
         3,
         3,
         3,
         3,
         4,
         4
    };

    /// <summary>
    /// Third spec bar, indexed the same way as values.
    /// </summary>
    private int[] values3 = new int[]
    {
         1,
         2,
         4,
         3,
         2,
         3,
         4,
         4,
         4,
         4,
         4
    };

    /// <summary>
    /// Text keys for the name label, indexed by item number minus one; names1 is used for the Bike
    /// category and names2 for Pack.
    /// </summary>
    private string[] names1 = new string[]
    {
         "name_1",
         "name_2",
         "name_3",
         "name_4",
         "name_5",
         "name_6",
         "name_7",
         "name_8",
         "name_9",
         "Blizz Ride"
    };

    private string[] names2 = new string[]
    {
         "name_1",
         "name_2",
         "name_3",
         "name_4",
         "name_5",
         "name_6",
         "name_7",
         "name_8",
         "name_9",
         "Blizz Ride"
    };

    /// <summary>
    /// Bike prices, where entry 0 is item 1; item 1 is also treated as unlocked regardless of
    /// price.
    /// </summary>
    private int[] price1 = new int[10]
    {
         0,
         15000,
         20000,
         20000,
         25000,
         35000,
         35000,
         50000,
         65000,
         95000
    };

    /// <summary>
    /// Jersey prices, same layout as price1.
    /// </summary>
    private int[] price2 = new int[10]
    {
         0,
         200,
         400,
         600,
         700,
         800,
         900,
         900,
         1000,
         1000
    };

    /// <summary>
    /// Helmet prices, same layout as price1.
    /// </summary>
    private int[] price3 = new int[10]
    {
         0,
         100,
         200,
         250,
         300,
         300,
         350,
         400,
         600,
         650
    };

    /// <summary>
    /// Pants prices, same layout as price1.
    /// </summary>
    private int[] price4 = new int[10]
    {
         0,
         100,
         200,
         300,
         400,
         500,
         550,
         650,
         700,
         800
    };

    /// <summary>
    /// Pack prices, same layout as price1.
    /// </summary>
    private int[] price5 = new int[10]
    {
         0,
         10000,
         15000,
         20000,
         30000,
         50000,
         75000,
         100000,
         125000,
         1500000
    };

    /// <summary>
    /// One entry per category; AddPricesInfo writes into the price field of elements 0 to 4, so all
    /// five elements must be non-null when Awake runs.
    /// </summary>
    [Space(10f)]
    public PricesDetals[] priceDetailsList = new PricesDetals[5];

    public GameObject UPG_WaterEffect;

    public GameObject Upg_play;

    public GameObject playButtonForBike;

    public GameObject BuyButtonOnBike;

    public Text BuyText;

    public Scrollbar scroll;

    /// <summary>
    /// Index into selections for the active category, chosen in SelectCategory; it selects the
    /// price list, skins, camera pose and save key.
    /// </summary>
    private int currentCategoryIndex;

    /// <summary>
    /// 1-based item number last passed to chooseItem; the purchase, unlock and lock checks index
    /// itemsLocksStatus at this value minus one.
    /// </summary>
    public int currentItemSelectedIndex;

    /// <summary>
    /// Item reached by next/previous navigation; OnEnable restores it from the saved latest item,
    /// and CheckPNBtnsStatus clamps it to 1..typeButtons.Length.
    /// </summary>
    private int currentItem = 1;

    public TypeSkins[] buttonSkins;

    /// <summary>
    /// False while a next/previous transition runs, so any press during that time is ignored.
    /// </summary>
    private bool isReady = true;

    /// <summary>
    /// Lock flags for the current category only, 1 locked and 0 unlocked, with entry k for item k +
    /// 1. It is static and reloaded by getLocksStatus on every category change, so it holds
    /// whichever category was loaded last.
    /// </summary>
    public static int[] itemsLocksStatus;

    public GameObject nxtBtn;

    public GameObject PrevBtn;

    /// <summary>
    /// Set to the last instance that ran Awake.
    /// </summary>
    public static UpgradeController_BM obj;

    private void Awake()
    {
        // Prices must be in place before OnEnable calls chooseItem, which reads them through
        // checkLokStatsAndShowPrices.
        AddPricesInfo();
        obj = this;
    }

    private void Start()
    {
        BuyButtonOnBike.SetActive(false);
        UPG_WaterEffect.SetActive(false);
        // Marks the starting category and its item button as selected by disabling them.
        buttons[currentCategoryIndex].interactable = false;
        typeButtons[currentCategoryIndex].interactable = false;
        updateTypeButtonSkins();
        // The scroll reset is delayed half a second instead of done here.
        Invoke("SetScrolValToStart", 0.5f);
        getLocksStatus();
        // Clamps the item restored in OnEnable and sets the arrow visibility for it.
        CheckPNBtnsStatus();
        itemPriceTxt2.text = languageSetup.langObj.getNsetText("avail");
    }

    private void OnEnable()
    {
        // On first use the saved latest item defaults to 1, the free item.
        if (!PlayerPrefs.HasKey(StoreManager.LatestBikeShow))
        {
            PlayerPrefs.SetInt(StoreManager.LatestBikeShow, 1);
        }
        isReady = true;
        // One saved item number is applied to whatever category is current.
        currentItem = PlayerPrefs.GetInt(StoreManager.LatestBikeShow);
        // Locks are loaded before chooseItem, because its price and lock display reads
        // itemsLocksStatus.
        getLocksStatus();
        chooseItem(currentItem);
    }

    private void SetScrolValToStart()
    {
        scroll.value = 0f;
    }

    /// <summary>
    /// Takes a category name; a name not found in selections still becomes currentSelection but
    /// leaves currentCategoryIndex unchanged. It does not call chooseItem, so the preview and price
    /// panel keep showing the previous item until an item is chosen.
    /// </summary>
    public void SelectCategory(string name)
    {
        currentSelection = name;
        for (int i = 0; i < selections.Length; i++)
        {
            if (selections[i] == currentSelection)
            {
                currentCategoryIndex = i;
            }
            // Every category button is re-enabled here, and only the current one is disabled again
            // after the loop.
            buttons[i].interactable = true;
        }
        UpgradePage_BikeMaster.instance.moveCamTo(currentCategoryIndex);
        buttons[currentCategoryIndex].interactable = false;
        Debug.Log("currentSelection" + currentSelection);
        updateTypeButtonSkins();
        // Bike details are shown only for Bike and Pack, the two categories where chooseItem
        // updates the specs.
        if (currentSelection == selections[0] || currentSelection == selections[4])
        {
            bikeDetails.SetActive(true);
        }
        else
        {
            bikeDetails.SetActive(false);
        }
        scroll.value = 0f;
        // The new category starts with all item buttons enabled, and its own lock array is loaded
        // under its save key.
        resetTypeBtnsState();
        getLocksStatus();
    }

    private void updateTypeButtonSkins()
    {
        for (int i = 0; i < typeButtons.Length; i++)
        {
            typeButtons[i].image.overrideSprite = buttonSkins[currentCategoryIndex].skins[i];
        }
    }

    private void resetTypeBtnsState()
    {
        for (int i = 0; i < typeButtons.Length; i++)
        {
            typeButtons[i].interactable = true;
        }
    }

    /// <summary>
    /// Takes a 1-based item number. For Pack, the same number is written to bike, helmet, jacket
    /// and pants, so a pack is one matching set. The menu fields are set before UpdateBike, and the
    /// lock check runs last because it may copy those fields into BikeUpgrade's current values.
    /// </summary>
    public void chooseItem(int numb)
    {
        if (UpgradePage_BikeMaster.instance)
        {
            UpgradePage_BikeMaster.instance.SetBikesRotation();
        }

        currentItemSelectedIndex = numb;
        if (currentSelection == selections[0])
        {
            bikeUpgradeRef.current_bikeMenu = numb;
            UpdateSpecs(numb, 1);
        }
        else if (currentSelection == selections[1])
        {
            bikeUpgradeRef.current_jacketMenu = numb;
        }
        else if (currentSelection == selections[2])
        {
            bikeUpgradeRef.current_helmetMenu = numb;
        }
        else if (currentSelection == selections[3])
        {
            bikeUpgradeRef.current_pantMenu = numb;
        }
        else if (currentSelection == selections[4])
        {
            bikeUpgradeRef.current_bikeMenu = numb;
            bikeUpgradeRef.current_helmetMenu = numb;
            bikeUpgradeRef.current_jacketMenu = numb;
            bikeUpgradeRef.current_pantMenu = numb;
            UpdateSpecs(numb, 2);
        }
        resetTypeBtnsState();
        // numb must be at least 1, since item n's button is typeButtons[n - 1].
        typeButtons[numb - 1].interactable = false;
        bikeUpgradeRef.UpdateBike();
        checkLokStatsAndShowPrices(numb);
    }

    /// <summary>
    /// Item 1 is always playable and skips the lock array. A locked item 4 or 7 shows a video count
    /// instead of a price, and these two checks ignore the category, so they apply in every
    /// category. Any other locked item shows its price, and an unlocked item becomes playable and
    /// is committed through UpdateOrgBikeVals.
    /// </summary>
    private void checkLokStatsAndShowPrices(int index)
    {
        if (index == 1)
        {
            playButton.image.overrideSprite = plyButtonsSkins[0];
            Upg_play.SetActive(true);
            playButtonForBike.SetActive(true);
            Buy_text.text = string.Empty;
            BuyText.text = string.Empty;
            BuyButtonOnBike.SetActive(false);
            itemPriceTxt.text = string.Empty;
            itemPriceTxt2.text = languageSetup.langObj.getNsetText("avail");
            coinImg.SetActive(false);
            UpdateOrgBikeVals();
            return;
        }
        if (itemsLocksStatus[index - 1] == 1 && index == 4)
        {
            Upg_play.SetActive(false);
            playButtonForBike.SetActive(false);
            Buy_text.text = "Watch";
            BuyText.text = "Watch";
            BuyButtonOnBike.SetActive(true);
            playButton.image.overrideSprite = plyButtonsSkins[1];
            itemPriceTxt.text = "Share to Unlock";
            // With 3 videos counted this reads "Watch7 to unlock"; the goal of 10 matches
            // WatchVideoSuccessForThirdBike.
            itemPriceTxt2.text = "Watch" + (10 - PlayerPrefs.GetInt(StoreManager.thirdBike)) + " to unlock";
            coinImg.SetActive(false);
        }
        else if (itemsLocksStatus[index - 1] == 1 && index == 7)
        {
            Upg_play.SetActive(false);
            playButtonForBike.SetActive(false);
            Buy_text.text = "Watch";
            BuyText.text = "Watch";
            BuyButtonOnBike.SetActive(true);
            playButton.image.overrideSprite = plyButtonsSkins[1];
            itemPriceTxt.text = "Share to Unlock";
            // Uses a goal of 25, matching WatchVideoSuccessForNinthBike.
            itemPriceTxt2.text = "Watch" + (25 - PlayerPrefs.GetInt(StoreManager.ninthBike)) + " to unlock";
            coinImg.SetActive(false);
        }
        else if (itemsLocksStatus[index - 1] == 1)
        {
            Upg_play.SetActive(false);
            playButtonForBike.SetActive(false);
            Buy_text.text = languageSetup.langObj.getNsetText("buy");
            BuyText.text = languageSetup.langObj.getNsetText("buy");
            BuyButtonOnBike.SetActive(true);
            playButton.image.overrideSprite = plyButtonsSkins[1];
            // The price index is the item number minus one; Bike item 5, for example, shows
            // price1[4] = 25000.
            itemPriceTxt.text = priceDetailsList[currentCategoryIndex].price[index - 1].ToString();
            itemPriceTxt2.text = priceDetailsList[currentCategoryIndex].price[index - 1].ToString();
            coinImg.SetActive(true);
        }
        else
        {
            playButton.image.overrideSprite = plyButtonsSkins[0];
            Upg_play.SetActive(true);
            playButtonForBike.SetActive(true);
            Buy_text.text = string.Empty;
            BuyText.text = string.Empty;
            BuyButtonOnBike.SetActive(false);
            itemPriceTxt.text = string.Empty;
            itemPriceTxt2.text = languageSetup.langObj.getNsetText("avail");
            coinImg.SetActive(false);
            UpdateOrgBikeVals();
        }
    }

    /// <summary>
    /// Copies the menu selection into BikeUpgrade's static current values. It is reached only for
    /// item 1 or an unlocked item, so a locked preview does not become the active choice.
    /// </summary>
    private void UpdateOrgBikeVals()
    {
        if (currentCategoryIndex == 0)
        {
            BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
        }
        else if (currentCategoryIndex == 1)
        {
            BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
        }
        else if (currentCategoryIndex == 2)
        {
            BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
        }
        else if (currentCategoryIndex == 3)
        {
            BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
        }
        else if (currentCategoryIndex == 4)
        {
            BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
            BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
            BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
            BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
        }
    }

    /// <summary>
    /// Returns false when the current item may be played: item 0, item 1, or an unlocked entry. For
    /// a locked item it starts the matching unlock path and returns true even when BuyItemYes
    /// unlocks it at once, so GotoLevel does not load on that same press.
    /// </summary>
    public bool isItemLocked()
    {
        Debug.Log("currentItemSelectedIndex:=" + currentItemSelectedIndex);
        bool result = true;
        if (currentItemSelectedIndex == 0 || currentItemSelectedIndex == 1 || itemsLocksStatus[currentItemSelectedIndex - 1] == 0)
        {
            result = false;
        }
        else
        {
            Debug.Log(" Item Price" + priceDetailsList[currentCategoryIndex].price[currentItemSelectedIndex - 1] + "  totalCoins" + StoreManager.totalCoins);
            if (currentItemSelectedIndex == 4)
            {
                AdsManager.Instance.ShowRewardedVideo(RewardType.ThirdBike);
            }
            else if (currentItemSelectedIndex == 7)
            {
                AdsManager.Instance.ShowRewardedVideo(RewardType.NinthBike);
            }
            else if (priceDetailsList[currentCategoryIndex].price[currentItemSelectedIndex - 1] <= StoreManager.totalCoins)
            {
                BuyItemYes();
            }
            else
            {
                result = true;
                Debug.Log(" No sufficientCoins show Store");
                // Without enough coins, the store page opens instead.
                storePageRef.Open();
            }
        }
        return result;
    }

    /// <summary>
    /// Each rewarded video adds one to a saved counter. At 10 it clears and saves the lock entry of
    /// whatever item and category are current when this callback arrives, then refreshes the
    /// display so the remaining count updates.
    /// </summary>
    public void WatchVideoSuccessForThirdBike()
    {
        PlayerPrefs.SetInt(StoreManager.thirdBike, PlayerPrefs.GetInt(StoreManager.thirdBike, 0) + 1);
        if (PlayerPrefs.GetInt(StoreManager.thirdBike) >= 10)
        {
            BuyAlert.SetActive(false);
            itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
            PlayerPrefs.SetInt(StoreManager.LatestBikeShow, currentItemSelectedIndex);
            PlayerPrefManager.setIntArrayVal(getCurrentCategoryKey(), itemsLocksStatus);
        }
        checkLokStatsAndShowPrices(currentItemSelectedIndex);
    }

    /// <summary>
    /// Same as the third-bike path, but with its own counter and a goal of 25.
    /// </summary>
    public void WatchVideoSuccessForNinthBike()
    {
        PlayerPrefs.SetInt(StoreManager.ninthBike, PlayerPrefs.GetInt(StoreManager.ninthBike, 0) + 1);
        if (PlayerPrefs.GetInt(StoreManager.ninthBike) >= 25)
        {
            BuyAlert.SetActive(false);
            itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
            PlayerPrefs.SetInt(StoreManager.LatestBikeShow, currentItemSelectedIndex);
            PlayerPrefManager.setIntArrayVal(getCurrentCategoryKey(), itemsLocksStatus);
        }
        checkLokStatsAndShowPrices(currentItemSelectedIndex);
    }

    /// <summary>
    /// Unlocks the current item with no count or price condition, saves it, and makes it the latest
    /// item.
    /// </summary>
    private void ShareSuccess()
    {
        BuyAlert.SetActive(false);
        itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
        PlayerPrefs.SetInt(StoreManager.LatestBikeShow, currentItemSelectedIndex);
        PlayerPrefManager.setIntArrayVal(getCurrentCategoryKey(), itemsLocksStatus);
        checkLokStatsAndShowPrices(currentItemSelectedIndex);
    }

    private void showBuyAlert()
    {
        BuyAlert.SetActive(true);
    }

    /// <summary>
    /// Deducts the current item's price in the current category, then clears and saves its lock
    /// entry and records it as the latest item, so OnEnable reopens on it. It does not compare the
    /// price with the balance; isItemLocked makes that comparison before calling it.
    /// </summary>
    public void BuyItemYes()
    {
        BuyAlert.SetActive(false);
        StoreManager.DeductCoins(priceDetailsList[currentCategoryIndex].price[currentItemSelectedIndex - 1]);
        Debug.Log("getCurrentCategoryKey" + getCurrentCategoryKey() + " total " + itemsLocksStatus.Length);
        Debug.Log("  bef Val" + itemsLocksStatus[currentItemSelectedIndex - 1]);
        itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
        PlayerPrefManager.setIntArrayVal(getCurrentCategoryKey(), itemsLocksStatus);
        Debug.Log("  aft Val" + itemsLocksStatus[currentItemSelectedIndex - 1]);
        PlayerPrefs.SetInt(StoreManager.LatestBikeShow, currentItemSelectedIndex);
        checkLokStatsAndShowPrices(currentItemSelectedIndex);
    }

    public void BuyItemNo()
    {
        BuyAlert.SetActive(false);
    }

    /// <summary>
    /// Must run after any change to currentCategoryIndex, because the save key is derived from it.
    /// </summary>
    private void getLocksStatus()
    {
        itemsLocksStatus = PlayerPrefManager.getIntArrayVal(getCurrentCategoryKey(), 1, 10);
    }

    /// <summary>
    /// True only when the saved flag equals 1; a missing key reads as 0 and gives false.
    /// </summary>
    public static bool IsAllBikesUnlocked()
    {
        bool result;
        if (PlayerPrefs.GetInt(PlayerPrefManager.bikesAlreadyUnlocked) == 1)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        Debug.Log((object)("All Bikes Unlock ::" + result));
        return result;
    }

    /// <summary>
    /// Maps the category index to its save key; an index outside 0..4 yields an empty string.
    /// </summary>
    private string getCurrentCategoryKey()
    {
        string result = string.Empty;
        if (currentCategoryIndex == 0)
        {
            result = PlayerPrefManager.bikesUnlocked;
        }
        else if (currentCategoryIndex == 1)
        {
            result = PlayerPrefManager.shirtsUnlocked;
        }
        else if (currentCategoryIndex == 2)
        {
            result = PlayerPrefManager.helmetsUnlocked;
        }
        else if (currentCategoryIndex == 3)
        {
            result = PlayerPrefManager.pantsUnlocked;
        }
        else if (currentCategoryIndex == 4)
        {
            result = PlayerPrefManager.totalPacksUnlocked;
        }
        return result;
    }

    /// <summary>
    /// Sets the three spec images from the per-item tables and the name label from names1 when type
    /// is 1, or names2 for any other type. numm indexes the value tables directly but the name
    /// tables at numm - 1, so item 10 uses values[10] = 4 and names1[9].
    /// </summary>
    private void UpdateSpecs(int numm, int type)
    {
        specsArray[0].overrideSprite = specsSkins[values[numm]];
        specsArray[1].overrideSprite = specsSkins[values2[numm]];
        specsArray[2].overrideSprite = specsSkins[values3[numm]];
        if (type == 1)
        {
            _NameTxt.text = languageSetup.langObj.getNsetText(names1[numm - 1]);
        }
        else
        {
            _NameTxt.text = languageSetup.langObj.getNsetText(names2[numm - 1]);
        }
    }

    /// <summary>
    /// Copies each price table into a new ten-element array, for categories 0 to 4 in order; every
    /// table has exactly ten entries, so each copy fits.
    /// </summary>
    private void AddPricesInfo()
    {
        int categoryIndex = 0;
        priceDetailsList[categoryIndex].price = new int[10];
        for (int i = 0; i < price1.Length; i++)
        {
            priceDetailsList[categoryIndex].price[i] = price1[i];
        }
        categoryIndex++;
        priceDetailsList[categoryIndex].price = new int[10];
        for (int j = 0; j < price2.Length; j++)
        {
            priceDetailsList[categoryIndex].price[j] = price2[j];
        }
        categoryIndex++;
        priceDetailsList[categoryIndex].price = new int[10];
        for (int k = 0; k < price3.Length; k++)
        {
            priceDetailsList[categoryIndex].price[k] = price3[k];
        }
        categoryIndex++;
        priceDetailsList[3].price = new int[10];
        for (int k = 0; k < price4.Length; k++)
        {
            priceDetailsList[3].price[k] = price4[k];
        }
        categoryIndex++;
        priceDetailsList[4].price = new int[10];
        for (int k = 0; k < price5.Length; k++)
        {
            priceDetailsList[4].price[k] = price5[k];
        }
    }

    /// <summary>
    /// Runs the transition as a coroutine so it can wait between steps.
    /// </summary>
    public void NextItem()
    {
        StartCoroutine(_NextItem());
    }

    public void PrevItem()
    {
        StartCoroutine(_PrevItem());
    }

    /// <summary>
    /// Increments, blocks further presses, plays the effect and waits 1 s, then applies the item
    /// and updates the arrows. It then slides the specs panel in from y -100 over 1 s and waits
    /// another second before accepting input again. chooseItem runs before the clamp, so the hidden
    /// next arrow at the last item is what keeps currentItem within typeButtons.
    /// </summary>
    private IEnumerator _NextItem()
    {
        if (!isReady)
        {
            Debug.Log("Hai............");
            yield break;
        }
        currentItem++;
        isReady = false;
        upgradePageRef.AnimateBikeObject();
        UPG_WaterEffect.SetActive(true);
        yield return new WaitForSeconds(1f);
        chooseItem(currentItem);
        CheckPNBtnsStatus();
        UPG_WaterEffect.SetActive(false);
        iTween.MoveFrom(Specifications, iTween.Hash(new object[]
        {
             "y",
             -100,
             "time",
             1
        }));
        yield return new WaitForSeconds(1f);
        isReady = true;
    }

    /// <summary>
    /// Mirror of _NextItem that decrements; the hidden previous arrow at item 1 keeps the number
    /// from reaching 0.
    /// </summary>
    private IEnumerator _PrevItem()
    {
        if (!isReady)
        {
            yield break;
        }
        currentItem--;
        isReady = false;
        upgradePageRef.AnimateBikeObject();
        UPG_WaterEffect.SetActive(true);
        yield return new WaitForSeconds(1f);
        chooseItem(currentItem);
        CheckPNBtnsStatus();
        UPG_WaterEffect.SetActive(false);
        iTween.MoveFrom(Specifications, iTween.Hash(new object[]
        {
             "y",
             -100,
             "time",
             1
        }));
        yield return new WaitForSeconds(1f);
        isReady = true;
    }

    /// <summary>
    /// Clamps currentItem to 1..typeButtons.Length, then hides the next arrow at the last item and
    /// the previous arrow at item 1. With ten buttons, item 10 shows only the previous arrow.
    /// </summary>
    private void CheckPNBtnsStatus()
    {
        currentItem = Mathf.Clamp(currentItem, 1, typeButtons.Length);
        nxtBtn.SetActive(true);
        PrevBtn.SetActive(true);
        if (currentItem >= typeButtons.Length)
        {
            nxtBtn.SetActive(false);
        }
        if (currentItem <= 1)
        {
            PrevBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Passes its own GameObject so that GotoLevel can disable its collider once loading starts.
    /// </summary>
    public void PlayOnBikeSelection()
    {
        UpgradePage_BikeMaster.instance.GotoLevel(gameObject);
        if (SoundManager.obj)
        {
            SoundManager.obj.Buttonclicksound();
        }
    }
}
