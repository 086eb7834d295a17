/*
 * Holds shared game state in statics; SaveGameSettings writes coins and the theme flag to
 * PlayerPrefs, but isReadyForAppStore is not saved.
 */
using UnityEngine;

public static class Game {
	public static int noOfCoinsLeft = 0;
	public static int isAllThemeUnlocked = 0;
	public static bool isReadyForAppStore = true;

	public static void SaveGameSettings () {
		PlayerPrefs.SetInt("Coins", noOfCoinsLeft);
		PlayerPrefs.SetInt("All Themes Unlocked", isAllThemeUnlocked);
	}
}
