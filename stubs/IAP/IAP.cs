// Billing stand-in for the in-app-purchase plugin: there is no store here, so it answers unpaid
// and owning nothing. Only a test's own call may set paid or owned.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class IAPProduct
{
	public string productId;
}

public static class IAP
{
	public static bool paid;
	public static List<string> owned = new List<string> ();

	public static void init (string key) { }

	public static void requestProductData (string[] nonConsumables, string[] consumables, Action<List<IAPProduct>> completion) => completion (Products (nonConsumables.Union (consumables)));

	public static void purchaseConsumableProduct (string productId, Action<bool, string> completion) => completion (paid, paid ? null : "not paid: no billing service here");

	public static void purchaseNonconsumableProduct (string productId, Action<bool, string> completion) => purchaseConsumableProduct (productId, completion);

	public static void restoreProducts (Action<List<IAPProduct>> completion) => completion (Products (owned));

	static List<IAPProduct> Products (IEnumerable<string> ids) => ids.Select (id => new IAPProduct { productId = id }).ToList ();
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject (object obj)
		{
			foreach (object item in obj as IEnumerable ?? new[] { obj })
				Debug.Log (string.Join (", ", item.GetType ().GetFields ().Select (field => field.Name + ": " + field.GetValue (item))));
		}
	}
}
