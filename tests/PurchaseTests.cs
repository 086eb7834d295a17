using UnityEngine;
using Xunit;

public class PurchaseTests : SceneTest {
	[Fact]
	public void TheStoreRefusesAndNothingIsCredited () {
		CreateScene();
		InAppController.instance.PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		// Five seconds give any delayed credit time to run, so a zero balance proves nothing is
		// paid later.
		Time.Advance(5f);
		Assert.Equal(1, Logged("purchase failed with error: OpenIAB: " + InAppController.coinPack1IAPIdentifier + " not paid"));
		Assert.Equal(0, Game.noOfCoinsLeft);
		Assert.Equal(0, PlayerPrefs.GetInt("Has Done IAP", 0));
	}

	[Fact]
	public void PaidCoinPackIsCreditedConsumedAndRecorded () {
		OnePF.OpenIAB.paysForTest = true;
		CreateScene();
		InAppController.instance.PurchaseProduct(InAppController.coinPack2IAPIdentifier);
		Assert.Equal("30000", coins.text);
		Assert.Equal(1, Logged("consumePurchaseSucceededEvent: Purchase " + InAppController.coinPack2IAPIdentifier));
		Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
		Assert.Equal(30000, PlayerPrefs.GetInt("Coins", 0));
	}

	[Fact]
	public void PaidUnlockAllUnlocksAndReloadsTheLevelWithoutConsuming () {
		OnePF.OpenIAB.paysForTest = true;
		CreateScene();
		InAppController.instance.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
		Assert.Equal(1, Game.isAllThemeUnlocked);
		Assert.Equal(1, Logged("LoadLevel: 0"));
		// Zero is expected: an unlock stays owned, so it is never consumed.
		Assert.Equal(0, Logged("consumePurchaseSucceededEvent"));
	}

	[Fact]
	public void DummyPurchasePaysThreeSecondsLaterWithoutTheStore () {
		// With the store off, the purchase is expected to pay after a delay and log no store
		// failure.
		Game.isReadyForAppStore = false;
		CreateScene();
		InAppController.instance.PurchaseProduct(InAppController.coinPack5IAPIdentifier);
		// Nothing is credited at 2.9 s; 0.2 s more passes three seconds, and 550000 appears.
		Time.Advance(2.9f);
		Assert.Equal(0, Game.noOfCoinsLeft);
		Time.Advance(0.2f);
		Assert.Equal("550000", coins.text);
		Assert.Equal(0, Logged("purchaseFailedEvent"));
	}
}
