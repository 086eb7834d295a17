// Stand-in for the Chartboost SDK (ChartboostSDK): the ad network can't run here. Ads are cached at once
// while the network has fill; showing one is a line in the log, and a rewarded video raises its events in order.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation (string name) { this.name = name; }

		public override string ToString () { return name; }
	}

	public enum CBImpressionError { NO_AD_FOUND }

	public static class Chartboost {
		// The stand-in's own settings, set for real on the network's dashboard: whether it has ads to give, and a video's reward.
		public static bool hasFill = true;
		public static int rewardedVideoReward = 500;

		static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
		static readonly HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();

		public static event Action<CBLocation> didCacheRewardedVideo, didDisplayRewardedVideo, didClickRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo, didDismissRewardedVideo, willDisplayVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static void cacheInterstitial (CBLocation location) {
			if (hasFill) interstitials.Add(location);
		}

		public static bool hasInterstitial (CBLocation location) { return interstitials.Contains(location); }

		public static void showInterstitial (CBLocation location) {
			if (interstitials.Remove(location)) Debug.Log("Chartboost: interstitial shown at " + location);
		}

		public static void cacheRewardedVideo (CBLocation location) {
			if (!hasFill) return;
			rewardedVideos.Add(location);
			didCacheRewardedVideo?.Invoke(location);
		}

		public static void showRewardedVideo (CBLocation location) {
			if (!rewardedVideos.Contains(location)) {
				didFailToLoadRewardedVideo?.Invoke(location, CBImpressionError.NO_AD_FOUND);
				return;
			}
			if (shouldDisplayRewardedVideo != null && !shouldDisplayRewardedVideo(location)) return;
			rewardedVideos.Remove(location);
			willDisplayVideo?.Invoke(location);
			didDisplayRewardedVideo?.Invoke(location);
			Debug.Log("Chartboost: rewarded video shown at " + location);
			didCompleteRewardedVideo?.Invoke(location, rewardedVideoReward);
			didCloseRewardedVideo?.Invoke(location);
			didDismissRewardedVideo?.Invoke(location);
		}
	}
}
