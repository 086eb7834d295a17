/*
 * Shows Chartboost ads at the default location and caches the next ad after every attempt, so a
 * later call can find one ready.
 */
using ChartboostSDK;

public static class MyChartboost {
	public static bool ShowInterstial (bool option) {
		bool shown = Chartboost.hasInterstitial(CBLocation.Default);
		if (shown) Chartboost.showInterstitial(CBLocation.Default);
		// Caching runs even when nothing was shown, so a miss now can succeed next time.
		Chartboost.cacheInterstitial(CBLocation.Default);
		return shown;
	}

	public static void ShowRewardedVideo () {
		Chartboost.showRewardedVideo(CBLocation.Default);
		Chartboost.cacheRewardedVideo(CBLocation.Default);
	}
}
