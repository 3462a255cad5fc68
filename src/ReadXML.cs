/*
 * LoadXMLData reads the config in one pass and stores each section in public fields. It takes each
 * section from the first element with its tag through Element, and reads comma lists through
 * Numbers or Split. Lists are cleared or replaced first, so running it again replaces the data
 * instead of adding to it. Midway it runs SaveMoreGameDetails over the promoted packages it has
 * just gathered. After one frame it either hands the menu ad image to MenuAdHandler or starts the
 * inherited scene load.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

// The ads and store config that AdsManager reads, from Resources/AdsConfig.xml. Once it is read
// the menu ad shows, if the config has one (its Close or ClickOnAd moves on), or else the game
// moves on to the next scene.
public class ReadXML : LoadNextScene
{
    [System.Serializable]
    public class ProductInfo
    {
        public string id;
    }

    // PlayerPrefs key: the promoted games already installed, '#' between them.
    public const string DOWNLOADED_GAMES = "DownloadedGames";

    public List<ProductInfo> productIds = new List<ProductInfo>();

    public List<int> rateLevels = new List<int>();
    public string rateMessage;
    public int rateBonus;

    public List<int> shareLevels = new List<int>();
    public string shareMessage;
    public string shareUrl;
    public int shareBonus;

    public string promoSuccessCode;

    public bool PackageDiscount;
    public string discountText;

    // Ad placements: ReachedPage numbers, as text.
    public List<string> admobPlacementsInfo = new List<string>();
    public List<string> otherAdsPlacementsInfo = new List<string>();
    public bool isUnityVideoOnTop;
    public int adtoAdDelay;
    public float levelFailAdDelay;
    public float levelCompleteAdDelay;

    public List<string> achievementIDs = new List<string>();

    // Promoted games: package name and the coins their install pays; the one offered now.
    public Dictionary<string, int> moreGamesPopupBundleIdsValues = new Dictionary<string, int>();
    private List<string> moreGamesPackages = new List<string>();
    public string currentPackageMoreGame = string.Empty;
    public Texture2D moreGamesPopupTexture;

    private bool showMenuAd;
    private string menuAdImage;
    public string menuAdMarketUrl;

    /// <summary>
    /// Must be run through StartCoroutine; until then the fields keep their Inspector or default
    /// values. If a number attribute is missing or is not a number, a Parse call throws and the
    /// coroutine ends before the ad or scene step.
    /// </summary>
    public IEnumerator LoadXMLData()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(Resources.Load<TextAsset>("AdsConfig").text);
        XmlElement root = doc.DocumentElement;

        productIds.Clear();
        foreach (XmlElement product in root.GetElementsByTagName("product"))
        {
            ProductInfo info = new ProductInfo();
            info.id = product.GetAttribute("id");
            productIds.Add(info);
        }

        XmlElement rate = Element(root, "rate");
        rateLevels = Numbers(rate.GetAttribute("levels"));
        rateBonus = int.Parse(rate.GetAttribute("bonus"));
        rateMessage = rate.InnerText.Trim();

        XmlElement share = Element(root, "share");
        shareLevels = Numbers(share.GetAttribute("levels"));
        shareBonus = int.Parse(share.GetAttribute("bonus"));
        shareUrl = share.GetAttribute("url");
        shareMessage = share.InnerText.Trim();

        promoSuccessCode = Element(root, "promo").GetAttribute("code");

        XmlElement discount = Element(root, "discount");
        PackageDiscount = discount.GetAttribute("show") == "true";
        discountText = discount.InnerText.Trim();

        XmlElement ads = Element(root, "ads");
        // These stay as text with no trimming, so "2, 5" gives "2" and " 5".
        admobPlacementsInfo = new List<string>(ads.GetAttribute("admobPlacements").Split(','));
        otherAdsPlacementsInfo = new List<string>(ads.GetAttribute("otherPlacements").Split(','));
        isUnityVideoOnTop = ads.GetAttribute("unityVideoOnTop") == "true";
        adtoAdDelay = int.Parse(ads.GetAttribute("adToAdDelay"));
        // InvariantCulture makes "1.5" read as 1.5 even where the device locale writes decimals
        // with a comma.
        levelFailAdDelay = float.Parse(ads.GetAttribute("levelFailDelay"), System.Globalization.CultureInfo.InvariantCulture);
        levelCompleteAdDelay = float.Parse(ads.GetAttribute("levelCompleteDelay"), System.Globalization.CultureInfo.InvariantCulture);

        achievementIDs.Clear();
        foreach (XmlElement achievement in root.GetElementsByTagName("achievement"))
        {
            achievementIDs.Add(achievement.GetAttribute("id"));
        }

        moreGamesPopupBundleIdsValues.Clear();
        moreGamesPackages.Clear();
        foreach (XmlElement game in root.GetElementsByTagName("game"))
        {
            // A package listed twice keeps the coins of its last entry but appears twice in
            // moreGamesPackages, where the first one still wins the offer.
            moreGamesPopupBundleIdsValues[game.GetAttribute("package")] = int.Parse(game.GetAttribute("coins"));
            moreGamesPackages.Add(game.GetAttribute("package"));
        }
        // SaveMoreGameDetails has no yield before its end, so StartCoroutine runs it to completion
        // here and currentPackageMoreGame is set before this method goes on.
        StartCoroutine(SaveMoreGameDetails());

        XmlElement menuAd = Element(root, "menuAd");
        showMenuAd = menuAd.GetAttribute("show") == "true";
        menuAdImage = menuAd.GetAttribute("image");
        menuAdMarketUrl = menuAd.GetAttribute("url");

        // The menu ad page wakes with the scene: let the scene's objects wake first.
        yield return null;
        // With no MenuAdHandler in the scene, the menu ad is skipped and the scene load runs
        // instead, if nextSceneName is set.
        if (showMenuAd && MenuAdHandler.Instance != null)
        {
            MenuAdHandler.Instance.Enable(Resources.Load<Texture2D>(menuAdImage));
        }
        else if (!string.IsNullOrEmpty(nextSceneName))
        {
            StartCoroutine(LoadNextLevel(nextSceneLoadingDelay));
        }
    }

    // Offers the first promoted game that is neither installed nor already paid for.
    public IEnumerator SaveMoreGameDetails()
    {
        // The installed list is kept as one string such as "pkg.a#pkg.b". Split('#') turns it back
        // into names, and a package counts as listed only on an exact match.
        string downloaded = PlayerPrefs.GetString(DOWNLOADED_GAMES, string.Empty);
        // Cleared first, so it stays empty when every package is installed or already listed.
        currentPackageMoreGame = string.Empty;
        foreach (string package in moreGamesPackages)
        {
            if (System.Array.IndexOf(downloaded.Split('#'), package) < 0 && !CaltaVoLibHandler.Instance.IsGameInstalled(package))
            {
                currentPackageMoreGame = package;
                break;
            }
        }
        yield break;
    }

    static XmlElement Element(XmlElement root, string name)
    {
        // Takes the first element with that tag anywhere below the root, in document order; later
        // elements with the same tag are not read.
        return (XmlElement)root.GetElementsByTagName(name)[0];
    }

    /// <summary>
    /// Splits on commas and parses each part, so "3,7,12" gives [3, 7, 12]. Spaces around a number
    /// are accepted, but an empty part, as from a trailing comma, makes int.Parse throw.
    /// </summary>
    static List<int> Numbers(string list)
    {
        List<int> numbers = new List<int>();
        foreach (string n in list.Split(','))
        {
            numbers.Add(int.Parse(n));
        }
        return numbers;
    }
}
