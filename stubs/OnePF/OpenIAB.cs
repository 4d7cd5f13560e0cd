// Stand-in for the billing library (a billing service): nothing is ever paid; purchases fail and inventories hold no purchase.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace OnePF
{
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }
	public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }

	public class Options
	{
		public int checkInventoryTimeoutMs, discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys;
		public SearchStrategy storeSearchStrategy;
	}

	public class Purchase
	{
		public string Sku;
	}

	public class Inventory
	{
		List<Purchase> purchases;
		public Inventory(params Purchase[] purchases) { this.purchases = purchases.ToList(); }
		public bool HasPurchase(string sku) { return GetPurchase(sku) != null; }
		public Purchase GetPurchase(string sku) { return purchases.FirstOrDefault(p => p.Sku == sku); }
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public static class OpenIABEventManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent, queryInventoryFailedEvent, consumePurchaseFailedEvent;
		public static event Action<Inventory> queryInventorySucceededEvent;
		public static event Action<Purchase> purchaseSucceededEvent, consumePurchaseSucceededEvent;
		public static event Action<int, string> purchaseFailedEvent;

		internal static void BillingSupported() { billingSupportedEvent?.Invoke(); }
		internal static void PurchaseFailed(int code, string message) { purchaseFailedEvent?.Invoke(code, message); }
		internal static void QueryInventorySucceeded(Inventory inventory) { queryInventorySucceededEvent?.Invoke(inventory); }
		internal static void ConsumePurchaseSucceeded(Purchase purchase) { consumePurchaseSucceededEvent?.Invoke(purchase); }
	}

	public static class OpenIAB
	{
		static SortedSet<string> skus = new SortedSet<string>();

		public static void mapSku(string sku, string storeName, string storeSku) { skus.Add(storeSku); }

		public static void init(Options options)
		{
			Debug.Log("[billing] ready " + string.Join(" ", skus));
			OpenIABEventManager.BillingSupported();
		}

		/// <summary>Nothing is paid here, so every purchase fails.</summary>
		public static void purchaseProduct(string sku, string payload)
		{
			Debug.Log("[billing] purchase " + sku);
			OpenIABEventManager.PurchaseFailed(-1005, "not paid: " + sku);
		}

		public static void queryInventory(string[] skuList) { OpenIABEventManager.QueryInventorySucceeded(new Inventory()); }
		public static void consumeProduct(Purchase purchase) { OpenIABEventManager.ConsumePurchaseSucceeded(purchase); }
	}
}
