using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The header over the menus, showing the player's coins.
/// </summary>
public class HeaderMenuListener : MonoBehaviour {
	public Text coinsText;

	public void updateCoins () {
		coinsText.text = GameConstants.getCoins().ToString();
	}
}
