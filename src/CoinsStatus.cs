using UnityEngine;
using UnityEngine.UI;

// A coins label: shows the saved coins and follows every change while it is enabled.
public class CoinsStatus : MonoBehaviour
{
    public Text coinsTxt;

    void OnEnable()
    {
        StoreManager.coinsUpdatedEvent += updateCoins;
        AdsManager.CoinsAddedEvent += coinsAdded;
        updateCoins();
    }

    void OnDisable()
    {
        StoreManager.coinsUpdatedEvent -= updateCoins;
        AdsManager.CoinsAddedEvent -= coinsAdded;
    }

    // AdsManager's own bonuses (rate, share, more games) save the coins directly.
    void coinsAdded(int total)
    {
        updateCoins();
    }

    public void updateCoins()
    {
        coinsTxt.text = "" + StoreManager.GetCoins();
    }
}
