/*
 * The code matches GUIManager's: the latest Awake becomes instance, and UpdateGUI writes Game's
 * coin count into coinsText.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainScreen : MonoBehaviour {
	internal static MainScreen instance;
	public Text coinsText;

	void Awake () {
		instance = this;
	}

	internal void UpdateGUI () {
		coinsText.text = Game.noOfCoinsLeft.ToString();
	}
}
