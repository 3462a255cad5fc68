// Stand-in for the in-app billing script (Purchaser, over Unity IAP: UnityEngine.Purchasing) as the game
// calls it. It answers UNPAID: BuyProductID prints that the purchase did not go through and grants
// nothing, and productsDict holds no products (so no prices). Only test code may set TestPaid.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser
{
	/// Set only by tests: makes BuyProductID report the purchase as paid to AdsManager.
	/// No start path, setting or other stand-in sets it.
	public static bool TestPaid;

	public static readonly Purchaser Instance = new Purchaser();

	public Dictionary<string, Product> productsDict = new Dictionary<string, Product>();

	/// productIndex indexes AdsManager.productIds (the store's product list).
	public void BuyProductID(int productIndex)
	{
		if (!TestPaid)
		{
			Debug.Log("[billing] purchase of product " + productIndex + " did not go through: no payment was made");
			return;
		}
		string id = AdsManager.Instance.productIds[productIndex].id;
		Debug.Log("[billing] test purchase of " + id + " paid");
		AdsManager.Instance.PurchaseSuccess(id);
	}
}

namespace UnityEngine.Purchasing
{
	public class Product
	{
		public ProductMetadata metadata;
	}

	public class ProductMetadata
	{
		public decimal localizedPrice;
		public string isoCurrencyCode;
	}
}
