/*
 * Wraps OpenIAB for Google Play purchases that are consumed right after buying. Start maps each
 * SKU and initializes the library; PurchaseItem records the SKU and a callback, a successful
 * purchase triggers an inventory query, and the query result triggers consumption and the
 * PurchaseSuccessful callback. State lives in static fields, so only one purchase is tracked at a
 * time and a later PurchaseItem overwrites the stored SKU.
 */
using UnityEngine;

using System.Collections.Generic;
using OnePF;
using SelteMex;
 
namespace TorlaRa{
public class AndroidInAppPurchases : MonoBehaviour
{
	static Inventory _inventory = null;
	static string mCurrentPurchasedItem;
	
	public  string[] SKUs;
	public string googlePublicKey;
	static IinAppPurchaseEvents callbackObj;
	void OnEnable()
	{
		// Removing first keeps a disable-enable cycle or a repeated enable from adding the same
		// handler twice.
		Debug.Log("InAppPurchases::Removing Events..");
		OpenIABEventManager.billingSupportedEvent  -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent  -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent  -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent  -= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent  -= consumePurchaseFailedEvent;

		OpenIABEventManager.billingSupportedEvent  += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent  += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent  += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent  += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent  += consumePurchaseFailedEvent;
		Debug.Log("InAppPurchases::Adding Events..");
	}
	
	void OnDisable()
	{
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent  -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		Debug.Log("InAppPurchases::Removing Events..");
	}

	// Use this for initialization
	void  Start ()
	{
			for (int i=0; i<SKUs.Length; i++) {
				// Each SKU maps to the identical Google store SKU.
				OpenIAB.mapSku(SKUs[i], OpenIAB_Android.STORE_GOOGLE, SKUs[i]);
			}
			
			Options opt = new Options();
			// Allows 20 seconds for inventory checks and 10 for store discovery; inventory is not
			// checked at init, so ownership is learned only through the query after a purchase.
			opt.checkInventoryTimeoutMs = 20000;
			opt.discoveryTimeoutMs = 10000;
			opt.checkInventory = false;
			opt.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
			opt.storeKeys = new Dictionary<string, string>{{ OpenIAB_Android.STORE_GOOGLE, googlePublicKey}};
			opt.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;
			OpenIAB.init(opt);
	}
	
	static void QueryInventory(string sku)
	{
		Debug.Log("InAppPurchases::QueryInventory");
		OpenIAB.queryInventory( new string[]{ sku});
	}	
	
	public static void PurchaseItem( string sku,  MonoBehaviour context)
	{
		Debug.Log("InAppPurchases::PurchaseItem");
		if(context!=null)
			callbackObj = context as IinAppPurchaseEvents;
		mCurrentPurchasedItem = sku;
		OpenIAB.purchaseProduct( sku,string.Empty);
	}
	
	static void mConsumeProduct(string sku)
	{
		if(_inventory != null)
		{
			// If the inventory holds no purchase for the SKU, nothing is consumed and the callback
			// is not called.
			if(_inventory.HasPurchase( sku))
			{
				// Consume product (sku)
				OpenIAB.consumeProduct(_inventory.GetPurchase(sku));
				Debug.Log("InAppPurchases::consumeProduct");
				if(callbackObj!=null)
				{	 
					// Reported as soon as consumption is requested; consumePurchaseSucceededEvent
					// does nothing, so a later consume failure only logs.
					callbackObj.PurchaseSuccessful(sku);
					Debug.Log("InAppPurchases::callbackObj.PurchaseSuccessful");
				}
			}
		}
	}
	
	void billingSupportedEvent()
	{
		
	}
	void billingNotSupportedEvent(string error)
	{
		Debug.Log("Billing not Supported. With Error::"+ error);
	
	}
	static void queryInventorySucceededEvent(Inventory inventory)
	{
		if(inventory != null)
		{
			// Save inventory for the further usage
			_inventory = inventory;
			// Consumption waits for the inventory because it needs the Purchase record the
			// inventory holds.
			mConsumeProduct( mCurrentPurchasedItem);
		}	
	}
	void queryInventoryFailedEvent(string error)
	{
		Debug.Log("queryInventoryFailedEvent Failed. With Error::"+error );
	}
	static void purchaseSucceededEvent(Purchase purchase)
	{
		// Ignores the Purchase argument and queries by the stored SKU.
		QueryInventory( mCurrentPurchasedItem);
	}
	void purchaseFailedEvent(int errorCode,string errorMessage)
	{
		Debug.Log("purchaseFailedEvent Failed. With Error::"+errorMessage);
	}
	void consumePurchaseSucceededEvent(Purchase purchase)
	{
	}
	void consumePurchaseFailedEvent(string error)
	{
		Debug.Log("consumePurchaseFailedEvent Failed. With Error::"+ error);
		
	}
}
}
