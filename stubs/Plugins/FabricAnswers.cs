// Stand-in for the Fabric Answers analytics SDK (Fabric.Answers) as CrashlyticsHandler calls it: each
// call prints the event it is given.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Fabric.Answers
{
	public class Answers
	{
		public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
		{
			string attributes = customAttributes == null ? "" : " {" + string.Join(", ", customAttributes.Select(a => a.Key + ": " + a.Value)) + "}";
			Debug.Log("[analytics] answers event " + eventName + attributes);
		}

		public static void LogPurchase(decimal? price = null, string currency = null, bool? success = null, string itemName = null,
			string itemType = null, string itemId = null, Dictionary<string, object> customAttributes = null)
		{
			Debug.Log("[analytics] answers purchase " + itemId + " " + price + " " + currency + " success " + success);
		}
	}
}
