/*
 * Keeps the last-awoken instance in a static, so other code can write Game's coin count into its
 * Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour {
	internal static GUIManager instance;
	public Text coinsText;

	void Awake () {
		instance = this;
	}

	internal void UpdateGUI () {
		coinsText.text = Game.noOfCoinsLeft.ToString();
	}
}
