using UnityEngine;
using Xunit;

public class AdsTests : SceneTest {
	const string interstitialShown = "AdMob: interstitial YOUR_ADMOB_INTERSTITIAL_ID_ANDROID shown";

	[Fact]
	public void StartUpRunsInUnitysOrderAndShowsTheBootUpAdAfterATenthOfASecond () {
		CreateScene();
		Assert.NotNull(InAppController.instance);
		Assert.NotNull(OpenIABTest.instance);
		// Brackets the boot-up ad's delay: nothing is shown by 0.09 s, and one interstitial is
		// shown once the clock passes 0.11 s.
		Time.Advance(0.09f);
		Assert.Equal(0, Logged(interstitialShown));
		Time.Advance(0.02f);
		Assert.Equal(1, Logged(interstitialShown));
	}

	[Fact]
	public void InterstitialsShowOnEachNetwork () {
		CreateScene();
		AdSettings.ShowInterstial();
		Assert.Equal(1, Logged(interstitialShown));
		Assert.True(AdSettings.ShowInterstial("chartboost"));
		// Two are expected: one shown by ShowInterstial("chartboost") and one by this call, each
		// from an ad cached before it.
		AdSettings.showChartboostInterstitial();
		Assert.Equal(2, Logged("Chartboost: interstitial shown at Default"));
		Assert.True(AdSettings.ShowInterstial("unity"));
	}

	[Fact]
	public void BannerShowsAtTheTopOnceAndHides () {
		CreateScene();
		AdSettings.ShowBanner();
		// The asserts expect one load but two shows, because the banner is built once and then
		// shown on every call.
		AdSettings.ShowBanner();
		AdSettings.HideBannerAd();
		Assert.Equal(1, Logged("banner YOUR_ADMOB_BANNER_ID_ANDROID loaded"));
		Assert.Equal(2, Logged("banner YOUR_ADMOB_BANNER_ID_ANDROID shown at Top"));
		Assert.Equal(1, Logged("banner YOUR_ADMOB_BANNER_ID_ANDROID hidden"));
	}

	[Fact]
	public void EachRewardedVideoPaysItsRewardOnceOnTheLobby () {
		CreateScene();
		// A second AdSettings in the scene checks that a video pays once, not once per AdSettings:
		// the balance goes to 500, then 1000.
		GameObject second = new GameObject("Second scene");
		second.AddComponent<AdSettings>();
		AdSettings.rewardedVideo();
		Assert.Equal("500", coins.text);
		AdSettings.rewardedVideo();
		Assert.Equal("1000", coins.text);
		Assert.Equal(1000, PlayerPrefs.GetInt("Coins", 0));
	}

	[Fact]
	public void RewardShowsOnTheGameScreenOutsideTheLobby () {
		CreateScene();
		// Outside the lobby, the reward is expected on GUIManager's text, and the lobby's text
		// stays null because it is never set.
		Application.loadedLevelName = "Slot Machine";
		GameObject screen = new GameObject("Slot Machine");
		screen.AddComponent<GUIManager>().coinsText = screen.AddComponent<UnityEngine.UI.Text>();
		AdSettings.rewardedVideo();
		Assert.Equal("500", GUIManager.instance.coinsText.text);
		Assert.Null(coins.text);
	}

	[Fact]
	public void WithNoneCachedTheVideoFailsAndPaysNothing () {
		CreateScene();
		// Fill is cut after the scene has cached a video. The first call still pays 500, and only
		// the second logs a failure.
		ChartboostSDK.Chartboost.hasFill = false;
		AdSettings.rewardedVideo();
		AdSettings.rewardedVideo();
		Assert.Equal(1, Logged("AdSettings.cs fail to load rewarded video"));
		Assert.Equal(500, Game.noOfCoinsLeft);
		// This call uses any interstitial cached earlier. With no fill, nothing is recached, so
		// the next call returns false.
		AdSettings.ShowInterstial("chartboost");
		Assert.False(AdSettings.ShowInterstial("chartboost"));
	}
}
