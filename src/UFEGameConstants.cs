using UnityEngine;

/// <summary>
/// Saved knockout progress: the number of the match being played, from 0.
/// </summary>
public class UFEGameConstants {
	public static int getKnockoutMatchNumber () { return PlayerPrefs.GetInt("KnockoutMatchNumber"); }
}
