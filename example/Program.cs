/*
 * Drives the game from the command line: each NAME=VALUE word sets a choice or a saved value, and
 * each other word presses a versus-menu button or waits. After each button a tenth of a second of
 * frames runs, then the screen, ad state, coins, drawn team and every active object are printed.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game as the host would: builds the scene, takes the player's choices (NAME=VALUE) and
/// presses each button word in turn, printing what the player would see after each.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		Scene.Build();
		VersusMenuListener versus = null;
		foreach (string word in args) {
			string[] pair = word.Split('=');
			// n is 0 when the last piece is not a whole number, so level=x sets level 0.
			int.TryParse(pair[^1], out int n);
			// Only a word with exactly one '=' is a setting; a plain word, or one like a=b=c,
			// falls through to the buttons below, where a=b=c is unknown.
			switch (pair.Length == 2 ? pair[0] : "") {
				case "mode": UFE.gameMode = Enum.Parse<GameMode>(pair[1]); continue;
				case "level": GameConstants.MapLevelNo = n; continue;
				case "enemy": UFEBridgeScript.instance.enemyIndex = n; continue;
				case "team": ControllerScript.isTorunament = true; ControllerScript.team1 = pair[1]; continue;
				case "banner": AdConstants.shouldBannerShowInMatch = n; continue;
				case "": break;
				// Any other name is stored as a string, so Coins=120 is still read back by
				// getCoins through PlayerPrefs.GetInt.
				default: PlayerPrefs.SetString(pair[0], pair[1]); continue;
			}
			Console.WriteLine("> " + word);
			switch (word) {
				case "versus": versus = Scene.Open<VersusMenuListener>("VersusMenu"); break;
				// These buttons need an earlier versus word, since before it versus is null.
				case "up": versus.changeEnemyIndexUp(); break;
				case "down": versus.changeEnemyIndexDown(); break;
				case "health": versus.addHealth(); break;
				case "power": versus.addPower(); break;
				case "back": versus.backButtonClicked(); break;
				case "next": versus.nextMatchButtonClicked(); break;
				case "tournament": new GameObject("TournamentManager").AddComponent<TorunametManagerScript>(); break;
				case "wait": MonoBehaviour.Run(5); break;
				default: Console.WriteLine("unknown word"); continue;
			}
			// Lets Start run on newly opened behaviours, and any Invoke due within 0.1 s fire,
			// before printing.
			MonoBehaviour.Run(0.1f);
			Console.WriteLine($"screen {UFE.openedScreen}, ads {AdConstants.currentState}, coins {GameConstants.getCoins()}, team2 {ControllerScript.team2}");
			foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy))
				Console.WriteLine($"  {g.name} {g.tag} {g.transform.localPosition} {g.transform.localScale} {g.transform.localRotation.eulerAngles}" + string.Concat(g.components.Select(c => c switch {
					Text x => " " + x.text, Slider x => $" bar {x.value}", Camera x => $" view {x.fieldOfView} near {x.nearClipPlane}",
					CutSceneCamera x => " cut-scene " + x.enabled, Animator x => " plays " + x.state, _ => "" })));
		}
	}
}
