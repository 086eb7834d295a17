// Stand-in for the Google Mobile Ads (AdMob) SDK: the ad network can't run here. An ad asked for is
// loaded; showing or hiding one is a line in the log that names its ad unit id.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public enum AdPosition { Top }

	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest(); }
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request) { loaded = true; }

		public bool IsLoaded () { return loaded; }

		public void Show () {
			if (!loaded) return;
			loaded = false;
			Debug.Log("AdMob: interstitial " + adUnitId + " shown");
		}
	}

	public class BannerView {
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdPosition position) {
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd (AdRequest request) { Debug.Log("AdMob: banner " + adUnitId + " loaded"); }

		public void Show () { Debug.Log("AdMob: banner " + adUnitId + " shown at " + position); }

		public void Hide () { Debug.Log("AdMob: banner " + adUnitId + " hidden"); }
	}
}
