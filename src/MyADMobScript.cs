/*
 * Wraps one AdMob interstitial and one banner in statics. Initialize must run first, because it
 * stores the banner id and creates the interstitial that ShowInterstial uses.
 */
using GoogleMobileAds.Api;

public static class MyADMobScript {
	static string bannerID;
	static InterstitialAd interstitial;
	static BannerView banner;

	public static void Initialize (string interstitialID, string bannerID) {
		MyADMobScript.bannerID = bannerID;
		interstitial = new InterstitialAd(interstitialID);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static bool ShowInterstial () {
		if (!interstitial.IsLoaded()) return false;
		interstitial.Show();
		// Loads the next interstitial right after this one is shown, so a later call finds one
		// ready.
		interstitial.LoadAd(new AdRequest.Builder().Build());
		return true;
	}

	public static void ShowBanner (AdPosition position) {
		// The banner is built and loaded once. Later calls, whatever position they pass, only show
		// it again.
		if (banner == null) {
			banner = new BannerView(bannerID, position);
			banner.LoadAd(new AdRequest.Builder().Build());
		}
		banner.Show();
	}

	public static void HideBanner () {
		if (banner != null) banner.Hide();
	}
}
