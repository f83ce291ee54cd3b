/*
 * Wraps IAP plugin calls for store purchases and applies their results to PlayerPrefs and the HUD.
 * Start stores the instance, initializes IAP with a key and requests product data one second
 * later. Consumable purchases add level-ups to Level_Up_Count and refresh the store buttons
 * through instance._hudManager. Non-consumable purchases and restores both end in
 * ProductPurchased_Non_Consumable.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppPurchase : MonoBehaviour 
{
	private static InAppPurchase instance;

	public HUD_Manager _hudManager;

	void Start () 
	{
		if(instance == null)
			instance = this;

		string key = "your public key from the Android developer portal here";

		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

		IAP.init (key);

		// Invoke finds the method by its name string, so renaming RequestProducts stops the
		// request.
		Invoke ("RequestProducts", 1.0f);
	}

	void RequestProducts()
	{

		var consumables = new string[]
		{
			"com.purchase.removeads",
		};
		
		var nonConsumables = System.Linq.Enumerable.ToArray (consumables);

		IAP.requestProductData(nonConsumables, consumables , delegate(List<IAPProduct> productList)
		{
			Debug.Log("Product list received");
			
			Prime31.Utils.logObject( productList );
		});
	}

	/// <summary>
	/// Holds the restore callback; each RestoreProducts call replaces it.
	/// </summary>
	private static System.Action<List<IAPProduct>> restoreProductsCompleted;

	public static void RestoreProducts()
	{
		restoreProductsCompleted = delegate(List<IAPProduct> productList)
		{
			// Each restored product goes through the non-consumable handler, whose switch ignores
			// ids it does not know.
			foreach (IAPProduct product in productList)
				ProductPurchased_Non_Consumable (product.productId);
		};

		IAP.restoreProducts (restoreProductsCompleted);
	}

	public static void PurchaseProduct_Consumable(string productId)
	{
		
		IAP.purchaseConsumableProduct( productId, ( didSucceed, error ) =>
		                              {					                              

			Debug.Log( "purchasing product " + productId + " result: " + didSucceed );

			if(didSucceed)
			{
				int levelUps = 0;

				// An unknown id leaves levelUps at 0, so the purchase succeeds without adding any
				// level-ups.
				switch(productId)
				{
					case "com.purchase.1life":	levelUps = 1;	break;
					case "com.purchase.5life":	levelUps = 5;	break;
					case "com.purchase.10life":	levelUps = 10;	break;
				}

				PlayerPrefs.SetInt("Level_Up_Count", PlayerPrefs.GetInt("Level_Up_Count", 0) + levelUps);

				// Needs the instance set in Start and _hudManager assigned, or this callback
				// throws.
				instance._hudManager.LevelUp_Buy_Btn_Select();
			}
			
			if( !didSucceed )
				Debug.Log( "purchase error: " + error );
		});
	}

	static Dictionary<string,int> purchaseAttempts;

	static Dictionary<string,int> purchaseNCAttempts;

	public static void PurchaseProduct_Non_Consumable(string productId)
	{
		IAP.purchaseNonconsumableProduct( productId, ( didSucceed, error ) =>
		                                 {

			Debug.Log( "purchasing product " + productId + " result: " + didSucceed );

			if(didSucceed)
			{
				ProductPurchased_Non_Consumable (productId);
			}

			if( !didSucceed )
				Debug.Log( "purchase error: " + error );
		});
	}

	/// <summary>
	/// Gives a bought or restored non-consumable its effect.
	/// </summary>
	static void ProductPurchased_Non_Consumable(string productId)
	{
		switch(productId)
		{

			case "com.purchase.removeads":

			// The flag persists across launches, and the banner is removed at once.
			PlayerPrefs.SetInt("Remove_Ads_Purchased",1);
		
			AdNetwork.DestroyBanner();

			break;
		}
	}
}
