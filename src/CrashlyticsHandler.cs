/*
 * Sends page-reach and purchase events to Fabric Answers through static methods that AdsManager
 * calls.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrashlyticsHandler : MonoBehaviour {
	/// <summary>
	/// One dictionary is reused and cleared on each call, so only the Menu event carries
	/// attributes.
	/// </summary>
	private static Dictionary <string, object> customAttributes = new Dictionary<string, object>();

	public static void TrackEvent (ReachedPage page, int levelNum) {
		customAttributes.Clear ();
		// Four pages are logged; e.g. level 3 gives "Level_3InGame", "Level_3_Complete" or
		// "Level_3_Fail", and other pages send nothing.
		switch (page) {
		case ReachedPage.Menu:
			customAttributes.Add ("reached", true);
			Fabric.Answers.Answers.LogCustom (page.ToString (), customAttributes);
			break;
		case ReachedPage.InGame:
			Fabric.Answers.Answers.LogCustom ("Level_" + levelNum + "InGame", null);
			break;
		case ReachedPage.LevelComplete:
			Fabric.Answers.Answers.LogCustom ("Level_" + levelNum + "_Complete", null);
			break;
		case ReachedPage.LevelFail:
			Fabric.Answers.Answers.LogCustom ("Level_" + levelNum + "_Fail", null);
			break;
		}
	}

	public static void TrackPurchaseEvent (string productId) {
		// Unknown product ids are skipped; known ones log their localized price and currency code.
		if (Purchaser.Instance.productsDict.ContainsKey (productId)) {
			Fabric.Answers.Answers.LogPurchase(Purchaser.Instance.productsDict[productId].metadata.localizedPrice, Purchaser.Instance.productsDict[productId].metadata.isoCurrencyCode, true, null, null, productId);
		}
	}
}
