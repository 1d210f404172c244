using UnityEngine;

/// <summary>
/// The player's saved values in PlayerPrefs; life and power start at 1000, as the enemies' life does.
/// </summary>
public class GameConstants {
	public static int MapLevelNo;

	public static string getTempPlayerName () { return PlayerPrefs.GetString("TempPlayerName", "Player"); }
	public static int getCurrentPlayer () { return PlayerPrefs.GetInt("CurrentPlayer"); }
	public static int getCoins () { return PlayerPrefs.GetInt("Coins"); }
	public static void updateCoins (int coins) { PlayerPrefs.SetInt("Coins", coins); }
	public static int getHealth (int player) { return PlayerPrefs.GetInt("Health" + player, 1000); }
	public static void setHealth (int player, int value) { PlayerPrefs.SetInt("Health" + player, value); }
	public static int getStamina (int player) { return PlayerPrefs.GetInt("Stamina" + player, 1000); }
	public static void setStamina (int player, int value) { PlayerPrefs.SetInt("Stamina" + player, value); }
}
