/*
 * Keeps one ad manager alive across scene loads and sends interstitial, banner and rewarded-video
 * requests to the AdMob or Chartboost wrappers. Awake claims the static instance, initializes the
 * AdMob wrapper and asks Chartboost to cache a rewarded video and an interstitial. Start then
 * optionally schedules an interstitial shortly after launch. The static show methods pick a
 * network by name and forward the call to MyADMobScript or MyChartboost. Chartboost rewarded-video
 * callbacks are attached in OnEnable and removed in OnDisable, and a completed video adds its
 * reward to Game.noOfCoinsLeft, refreshes the loaded screen's GUI and saves.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdSettings : MonoBehaviour {
	internal static AdSettings instance;

	static Dictionary<string, int> fh;
	/// <summary>
	/// Network names in the order ShowInterstial() indexes them; each string must match a case
	/// label in ShowInterstial(string) or it falls to the default branch.
	/// </summary>
	internal static string[] adNetworks = new string[]{"admob", "chartboost"};
	static string admobInterstialIDAndroid = "YOUR_ADMOB_INTERSTITIAL_ID_ANDROID";
	static string admobBannerIDAndroid = "YOUR_ADMOB_BANNER_ID_ANDROID";

	static string admobInterstialIDIOS = "YOUR_ADMOB_INTERSTITIAL_ID_IOS";
	static string admobBannerIDIOS = "YOUR_ADMOB_BANNER_ID_IOS";
	
	public bool showAdOnStartup = true;
	static int random = 0;
	// Use this for initialization
	void Awake () {

		Debug.Log("hackyhack: awake function called");

		// The first instance is kept and survives scene changes; any later copy destroys itself
		// and returns before the ad SDKs are initialized a second time.
		if (instance == null) {
						DontDestroyOnLoad (this.gameObject);
						instance = this;
				} 
		else{
			Destroy(this.gameObject);
			return;
		}

		// Only the Android interstitial and banner IDs are passed to the AdMob wrapper here.
		MyADMobScript.Initialize (admobInterstialIDAndroid, admobBannerIDAndroid);
		//CHARTBOOST INTIALIZATION
		ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		
	}


	void Start()
	{
		if (showAdOnStartup) {
						
			// Invoke finds the method by its name string, so renaming ShowBootupAd stops the
			// startup ad without any compile error.
			Invoke ("ShowBootupAd", 0.1f);
		}
		
	}
	void ShowBootupAd()
	{
		ShowInterstial (adNetworks[0]);
	}
	/// <summary>
	/// random is reset to 0 before use, so this overload always indexes adNetworks[0] and takes the
	/// "admob" path.
	/// </summary>
	public static void ShowInterstial()
	{

	random = 0;
	Debug.Log("hackyhack:ads_random = " + random);
	ShowInterstial (adNetworks [random]);

	}
	public static void ShowBanner()
	{
		MyADMobScript.ShowBanner (GoogleMobileAds.Api.AdPosition.Top);
	}
	/// <summary>
	/// Returns the wrapper's result for "admob" and "chartboost"; any other name, including null,
	/// hits the default branch and returns true without showing anything.
	/// </summary>
	public static bool ShowInterstial(string type)
	{

		switch (type)
		{

		case "admob":
			if (MyADMobScript.ShowInterstial ()) {
				
				return true;
			}  
			else
			{

				return false;
			}

		case "chartboost":
			if(MyChartboost.ShowInterstial (false))
				return true;
			else
				return false;
				
		default:
			return true;
		}
	}

	public static void rewardedVideo()
	{
		Debug.Log ("hackyhack: AdSettings.cs - rewardedVideo");
		MyChartboost.ShowRewardedVideo ();
	}

	public static void showChartboostInterstitial()
	{
		Debug.Log ("hackyhack: AdSettings.cs - chartboostInterstitial");
		MyChartboost.ShowInterstial (false);
	}

	internal static void HideBannerAd()
	{
		MyADMobScript.HideBanner ();
	}

	/// <summary>
	/// The static Chartboost events hold these handlers only while this object is enabled;
	/// OnDisable removes the same set.
	/// </summary>
	void OnEnable()
	{
		
		ChartboostSDK.Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		ChartboostSDK.Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		ChartboostSDK.Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		ChartboostSDK.Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		ChartboostSDK.Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		ChartboostSDK.Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		ChartboostSDK.Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		ChartboostSDK.Chartboost.willDisplayVideo += willDisplayVideo;

	}

	
	void OnDisable()
	{
		
		ChartboostSDK.Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		ChartboostSDK.Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		ChartboostSDK.Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		ChartboostSDK.Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		ChartboostSDK.Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		ChartboostSDK.Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
		ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		ChartboostSDK.Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		ChartboostSDK.Chartboost.willDisplayVideo -= willDisplayVideo;
	}
	
	/// <summary>
	/// Always returns true, so Chartboost is allowed to display a rewarded video at any location.
	/// </summary>
	bool shouldDisplayRewardedVideo(ChartboostSDK.CBLocation location)
	{
		return true;
	}
	
	void didDisplayRewardedVideo(ChartboostSDK.CBLocation location)
	{


	}
	
	void didCacheRewardedVideo(ChartboostSDK.CBLocation location)
	{

	}
	
	void didFailToLoadRewardedVideo(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
	{
		Debug.Log("hackyhack: AdSettings.cs fail to load rewarded video");
	}
	
	void didDismissRewardedVideo(ChartboostSDK.CBLocation location)
	{
		Debug.Log("hackyhack: AdSettings.cs dismis rewarded video");
	}
	
	void didCloseRewardedVideo(ChartboostSDK.CBLocation location)
	{

	}
	
	void didClickRewardedVideo(ChartboostSDK.CBLocation location)
	{

	}
	
	/// <summary>
	/// reward comes from Chartboost. Coins are added, the GUI is refreshed, and then the settings
	/// are saved, so the screen and the stored value match; e.g. 100 coins plus a reward of 50
	/// gives 150.
	/// </summary>
	void didCompleteRewardedVideo(ChartboostSDK.CBLocation location, int reward)
	{
		Game.noOfCoinsLeft += reward;
		UpdateGUI ();
		Debug.Log("hackyhack: AdSettings.cs complete rewarded video. Reward: " + reward);
		Game.SaveGameSettings ();
	}

	void willDisplayVideo(ChartboostSDK.CBLocation location)
	{

	}

	internal void UpdateGUI()
	{
		// Picks which singleton GUI to refresh from the scene name. Any scene other than "Main
		// Menu" relies on GUIManager.instance being set.
		if (Application.loadedLevelName == "Main Menu") {
			MainScreen.instance.UpdateGUI ();
		} else {
			GUIManager.instance.UpdateGUI ();
		}
	}
}
