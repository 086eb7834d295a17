/*
 * Sets up OpenIAB in-app billing and passes purchase results to InAppController. Start stores the
 * static instance, maps each cross-platform SKU to its iOS product ID and initializes OpenIAB with
 * options limited to the Google store. OnEnable and OnDisable attach and detach the billing event
 * handlers. PurchaseProduct starts a purchase. On success, the SKU is reported to InAppController,
 * and every SKU except the unlock-all one is then consumed so it can be bought again. _label and
 * _inventory keep the latest status text and inventory from the callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

public class OpenIABTest : MonoBehaviour {
	// sku for item to purchase
	private const string SKU = "sku";


	/// <summary>
	/// Cross-platform SKUs used for purchases and for matching in the success handler; Start
	/// translates them for the iOS store through mapSku.
	/// </summary>
	private const string SKU_coinPack1	= "com.teltelio.games.infinity.flaming.vegas.slots.coinpack1";
	private const string SKU_coinPack2	= "com.teltelio.games.infinity.flaming.vegas.slots.coinpack2";
	private const string SKU_coinPack3	= "com.teltelio.games.infinity.flaming.vegas.slots.coinpack3";
	private const string SKU_coinPack4	= "com.teltelio.games.infinity.flaming.vegas.slots.coinpack4";
	private const string SKU_coinPack5	= "com.teltelio.games.infinity.flaming.vegas.slots.coinpack5";

	private const string SKU_specialPack1	= "com.teltelio.games.infinity.flaming.vegas.slots.specialcoinpack1";

	/// <summary>
	/// Not consumed in purchaseSucceededEvent, so this purchase stays owned rather than being
	/// bought repeatedly.
	/// </summary>
	private const string SKU_unlockAll	= "com.teltelio.games.infinity.flaming.vegas.slots.unlockallthemes";

	/// <summary>
	/// Assigned in Start rather than Awake, so it stays null for other scripts until Start has run.
	/// </summary>
	public static OpenIABTest instance=null;
	// helper stuff
	private bool _isInitialized = false;

	// OpenIAB stuff:	
	private OnePF.Inventory _inventory;
	/// <summary>
	/// Latest inventory dump, error or purchase/consume result written by the callbacks.
	/// </summary>
	private string _label = string.Empty;
	


	// subscribe for different billing events
	void OnEnable () {
		// Because subscription happens in OnEnable, billing events raised while this object is
		// disabled are not handled here.
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}

	// unsubscribe to avoid memory leaks
	void OnDisable () {
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	// Use this for initialization
	void Start () {
		instance = this;	

		// map SKU
		OnePF.OpenIAB.mapSku(SKU_coinPack1, OnePF.OpenIAB_iOS.STORE, "com.vegas.party.slots.casino.coinpack1");
		// Each call pairs a cross-platform SKU with the iOS store's product ID; all of the
		// mappings are made before OpenIAB.init below.
		OnePF.OpenIAB.mapSku(SKU_coinPack2, OnePF.OpenIAB_iOS.STORE, "com.vegas.party.slots.casino.coinpack2");
		OnePF.OpenIAB.mapSku(SKU_coinPack3, OnePF.OpenIAB_iOS.STORE, "com.vegas.party.slots.casino.coinpack3");
		OnePF.OpenIAB.mapSku(SKU_coinPack4, OnePF.OpenIAB_iOS.STORE, "com.vegas.party.slots.casino.coinpack4");
		OnePF.OpenIAB.mapSku(SKU_coinPack5, OnePF.OpenIAB_iOS.STORE, "com.vegas.party.slots.casino.coinpack5");
		OnePF.OpenIAB.mapSku(SKU_specialPack1, OnePF.OpenIAB_iOS.STORE, "com.vegas.party.slots.casino.specialcoinpack1");
		OnePF.OpenIAB.mapSku(SKU_unlockAll, OnePF.OpenIAB_iOS.STORE, "com.vegas.party.slots.casino.unlockallthemes");

		//SLOT MACHINE ANDROID PUBLIC KEY
		string androidPublicKey =
		"YOUR_GOOGLE_PLAY_PUBLIC_KEY";

		// Timeouts are in milliseconds (20 s for the inventory check, 10 s for store discovery).
		// The inventory check itself is turned off at startup.
		OnePF.Options options = new OnePF.Options();
		options.checkInventoryTimeoutMs = 20000;
		options.discoveryTimeoutMs = 10000;
		options.checkInventory = false;
		// Verification needs the Google Play public key that storeKeys supplies below for the
		// Google store.
		options.verifyMode = OnePF.OptionsVerifyMode.VERIFY_EVERYTHING;
		options.prefferedStoreNames = new[] { OnePF.OpenIAB_Android.STORE_GOOGLE };
		options.availableStoreNames = new[] { OnePF.OpenIAB_Android.STORE_GOOGLE };
		options.storeKeys = new Dictionary<string, string>()
		{
			{ OnePF.OpenIAB_Android.STORE_GOOGLE, androidPublicKey},
		};
		// Tries the store that installed the app first, then the best fit among
		// availableStoreNames, which holds only Google Play here.
		options.storeSearchStrategy = OnePF.SearchStrategy.INSTALLER_THEN_BEST_FIT;

		// Initialization completes asynchronously and reports back through billingSupportedEvent
		// or billingNotSupportedEvent.
		OnePF.OpenIAB.init(options);
	}

	// OpenIAB API demo:
	public void PurchaseProduct(string productIdentifier) {
		// Sku is a product identifier, populated in developer console or in OpenIAB.mapSku
		OnePF.OpenIAB.purchaseProduct(productIdentifier, string.Empty);
	}

	// Event handlers
	void billingSupportedEvent () {
		// Set only by this callback; the failure callback leaves it false.
		_isInitialized = true;
		Debug.Log("billingSupportedEvent");
	}

	void billingNotSupportedEvent (string error) {
		Debug.Log("billingNotSupportedEvent: " + error);
	}

	void queryInventorySucceededEvent (OnePF.Inventory inventory) {
		Debug.Log("queryInventorySucceededEvent: " + inventory);
		// A null inventory leaves the previous _label and _inventory unchanged.
		if( inventory != null) {
			_label = inventory.ToString();
			_inventory = inventory;
		}
	}

	void queryInventoryFailedEvent (string error) {
		Debug.Log("queryInventoryFailedEvent: " + error);
		_label = error;
	}

	void purchaseSucceededEvent (OnePF.Purchase purchase) {
		Debug.Log("Product SKU: " + purchase.Sku);

		// The purchase is reported with a quantity of 1 before consumption is started, so granting
		// the item does not wait for the consume callback.
		InAppController.instance.OnPurchaseSuccessful( purchase.Sku,string.Empty,1);

		// Coin and special packs are consumed so they can be bought again; the unlock-all SKU is
		// skipped and remains owned.
		if (purchase.Sku != SKU_unlockAll) {
			OnePF.OpenIAB.consumeProduct (purchase);
		}

		Debug.Log("purchaseSucceededEvent: " + purchase);
		_label = "PURCHASED:" + purchase.ToString();
	}

	void purchaseFailedEvent (int errorCode, string errorMessage) {
		Debug.Log("purchaseFailedEvent: " + errorMessage);
		_label = "Purchase Failed: " + errorMessage;
		// Only the message is forwarded; errorCode is logged nowhere and not passed on.
		InAppController.instance.OnPurchaseFailed(errorMessage);
	}

	/// <summary>
	/// Only updates the log and _label, because the item was already granted in
	/// purchaseSucceededEvent.
	/// </summary>
	void consumePurchaseSucceededEvent (OnePF.Purchase purchase) {
		Debug.Log("consumePurchaseSucceededEvent: " + purchase);
		_label = "CONSUMED: " + purchase.ToString();
	}

	/// <summary>
	/// A failed consume does not reverse the grant made in purchaseSucceededEvent.
	/// </summary>
	void consumePurchaseFailedEvent (string error) {
		Debug.Log("consumePurchaseFailedEvent: " + error);
		_label = "Consume Failed: " + error;
	}
}
