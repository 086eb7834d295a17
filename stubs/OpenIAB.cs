// Stand-in for the OpenIAB billing plug-in (OnePF, OpenIABEventManager): the store can't run here. It answers
// unpaid: every purchase fails, unless a test's own call sets OpenIAB.paysForTest. No key is made or checked.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class OpenIABEventManager {
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent, queryInventoryFailedEvent, consumePurchaseFailedEvent;
	public static event Action<OnePF.Inventory> queryInventorySucceededEvent;
	public static event Action<OnePF.Purchase> purchaseSucceededEvent, consumePurchaseSucceededEvent;
	public static event Action<int, string> purchaseFailedEvent;

	internal static void BillingSupported () { billingSupportedEvent?.Invoke(); }
	internal static void PurchaseSucceeded (OnePF.Purchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
	internal static void PurchaseFailed (int errorCode, string errorMessage) { purchaseFailedEvent?.Invoke(errorCode, errorMessage); }
	internal static void ConsumePurchaseSucceeded (OnePF.Purchase purchase) { consumePurchaseSucceededEvent?.Invoke(purchase); }
}

namespace OnePF {
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }
	public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }

	public static class OpenIAB_iOS { public const string STORE = "appstore"; }
	public static class OpenIAB_Android { public const string STORE_GOOGLE = "com.google.play"; }

	public class Options {
		public int checkInventoryTimeoutMs, discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public string[] prefferedStoreNames, availableStoreNames;
		public Dictionary<string, string> storeKeys;
		public SearchStrategy storeSearchStrategy;
	}

	public class Inventory { }

	public class Purchase {
		public string Sku { get; internal set; }

		public override string ToString () { return "Purchase " + Sku; }
	}

	public static class OpenIAB {
		// Only a test sets this; the store stand-in never pays otherwise.
		internal static bool paysForTest = false;

		/// <summary>
		/// This stub only logs the mapping. The real plug-in records it, and later purchases use
		/// it.
		/// </summary>
		public static void mapSku (string sku, string storeName, string storeSku) {
			Debug.Log("OpenIAB: " + sku + " is " + storeSku + " on " + storeName);
		}

		public static void init (Options options) {
			Debug.Log("OpenIAB: init with " + string.Join(", ", options.availableStoreNames));
			// This stub raises billingSupportedEvent at once, inside init. The real plug-in
			// answers later and may raise billingNotSupportedEvent instead.
			OpenIABEventManager.BillingSupported();
		}

		public static void purchaseProduct (string sku, string developerPayload) {
			// This stub raises the result before the call returns. The real store answers only
			// after its purchase flow ends.
			if (paysForTest) OpenIABEventManager.PurchaseSucceeded(new Purchase { Sku = sku });
			else OpenIABEventManager.PurchaseFailed(1, "OpenIAB: " + sku + " not paid");
		}

		public static void consumeProduct (Purchase purchase) {
			OpenIABEventManager.ConsumePurchaseSucceeded(purchase);
		}
	}
}
