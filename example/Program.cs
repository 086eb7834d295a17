// The start: plays Unity's part. It makes the lobby scene, lets the boot-up ad show, then makes the call
// that a button of the game makes for each argument and prints the coins the screen shows.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static Text CreateScene () {
		Application.loadedLevelName = "Main Menu";
		GameObject scene = new GameObject("Main Menu");
		Text coins = scene.AddComponent<Text>();
		scene.AddComponent<MainScreen>().coinsText = coins;
		scene.AddComponent<AdSettings>();
		scene.AddComponent<InAppController>();
		scene.AddComponent<OpenIABTest>();
		return coins;
	}

	public static void Main (string[] args) {
		Text coins = CreateScene();
		Time.Advance(0.1f);
		foreach (string arg in args) {
			FieldInfo product = typeof(InAppController).GetField(arg);
			if (arg == "banner") AdSettings.ShowBanner();
			else if (arg == "hidebanner") AdSettings.HideBannerAd();
			else if (arg == "video") AdSettings.rewardedVideo();
			else if (arg == "interstitial") AdSettings.ShowInterstial();
			else if (product != null && product.FieldType == typeof(string)) InAppController.instance.PurchaseProduct((string)product.GetValue(null));
			else Debug.Log("ShowInterstial(" + arg + ") returned " + AdSettings.ShowInterstial(arg));
			Time.Advance(3f);
			Debug.Log(arg + ": coins shown " + coins.text);
		}
	}
}
