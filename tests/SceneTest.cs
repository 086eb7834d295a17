/*
 * Gives each test a captured console and the example's scene, after resetting the statics that
 * tests share. Parallel runs are turned off because every test uses those statics and Console.Out.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from fresh statics and the example's scene, reads the log, and destroys the scene after.
public abstract class SceneTest : IDisposable {
	readonly StringWriter log = new StringWriter();
	protected Text coins;

	protected SceneTest () {
		Console.SetOut(log);
		AdSettings.instance = null;
		Game.noOfCoinsLeft = 0;
		Game.isAllThemeUnlocked = 0;
		Game.isReadyForAppStore = true;
		InAppController.hasDoneIap = 0;
		// PlayerPrefs lasts the whole run, so a key the tests read must be reset here.
		PlayerPrefs.SetInt("Has Done IAP", 0);
		ChartboostSDK.Chartboost.hasFill = true;
		OnePF.OpenIAB.paysForTest = false;
	}

	protected void CreateScene () {
		coins = Program.CreateScene();
	}

	protected int Logged (string line) {
		// Counts matches anywhere in the log, so a short text counts every line that contains it.
		return Regex.Matches(log.ToString(), Regex.Escape(line)).Count;
	}

	public void Dispose () {
		// Destroying the scene runs OnDisable on its components and stops its pending Invokes from
		// running.
		if (coins != null) UnityEngine.Object.Destroy(coins.gameObject);
	}
}
