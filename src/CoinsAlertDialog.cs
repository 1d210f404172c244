using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Alert shown when a purchase costs more coins than the player has; the opener sets requiredCoins.
/// </summary>
public class CoinsAlertDialog : MonoBehaviour {
	public static int requiredCoins;
	public Text messageText;

	void Start () {
		messageText.text = "You need " + requiredCoins + " more coins";
	}
}
