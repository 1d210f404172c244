/*
 * Checks the versus menu, warm-up and tournament manager on the scene Scene.Build makes, moving
 * time with MonoBehaviour.Run and reading results from the opened copies, PlayerPrefs and the
 * stubs' recorded state. The constructor rebuilds the scene and clears PlayerPrefs before every
 * test, and parallel runs are off because all this state is static.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs and the rules they rest on, each from the example's scene built afresh.
/// </summary>
public class Tests {
	public Tests () {
		Scene.Build();
		PlayerPrefs.DeleteAll();
	}

	static VersusMenuListener Versus (GameMode mode = GameMode.VersusMode) {
		UFE.gameMode = mode;
		return Scene.Open<VersusMenuListener>("VersusMenu");
	}

	static TorunametManagerScript Manager () => new GameObject("M").AddComponent<TorunametManagerScript>();

	static string Shown (string tag) => GameObject.FindGameObjectWithTag(tag)?.name;

	[Fact]
	public void VersusScreenShowsBothWrestlers () {
		PlayerPrefs.SetString("TempPlayerName", "Taro");
		PlayerPrefs.SetInt("CurrentPlayer", 2);
		// Health is saved under the player number, here 2 to match CurrentPlayer.
		GameConstants.setHealth(2, 2500);
		VersusMenuListener v = Versus();
		Assert.Equal(("Taro", "VERSUS MENU", "Wrestler 2", "Wrestler 1"), (v.SumoPlayer1Name.text, v.instructionText.text, Shown("Player1"), Shown("Player2")));
		// Bars are value over 5000 for life and over 2000 for power: the saved 2500 gives 0.5, the
		// default 1000 power 0.5, the enemy's 1000 life 0.2.
		Assert.Equal((0.5f, 0.5f, 0.2f, 0.5f), (v.ownhealth.value, v.ownGauge.value, v.enemyHealth.value, v.enemyGauge.value));
	}

	[Theory]
	[InlineData(GameMode.MapMode, 14, "Wrestler 5", 0.536f)]
	[InlineData(GameMode.MapMode, 3, "Wrestler 3", 0.272f)]
	[InlineData(GameMode.KnockoutMode, 1, "Wrestler 7", 0.32f)]
	public void ModesChooseTheEnemyAndItsLife (GameMode mode, int level, string enemy, float life) {
		// Both the map level and the knockout match number take level, so one row serves either
		// mode; with enemyIndex 7, map mode still expects another wrestler, and life is a share of
		// 5000, so 0.536 means 2680.
		GameConstants.MapLevelNo = level;
		PlayerPrefs.SetInt("KnockoutMatchNumber", level);
		UFEBridgeScript.instance.enemyIndex = 7;
		VersusMenuListener v = Versus(mode);
		Assert.Equal((enemy, life, null), (v.Sumoplayer2Name.text, v.enemyHealth.value, v.instructionText.text));
	}

	[Fact]
	public void ChangingTheEnemyShowsTheNextOrPrevious () {
		VersusMenuListener v = Versus();
		v.changeEnemyIndexUp();
		Assert.Equal(("Wrestler 2", "Wrestler 2"), (v.Sumoplayer2Name.text, Shown("Player2")));
		// From Wrestler 2, three steps down pass 1 and 0 and wrap to 26, the last of the 27.
		for (int i = 0; i < 3; i++) v.changeEnemyIndexDown();
		Assert.Equal("Wrestler 26", Shown("Player2"));
	}

	[Theory]
	[InlineData("addHealth", 120, "70", 1100, 1000)]
	[InlineData("addPower", 120, "20", 1000, 1020)]
	[InlineData("addHealth", 30, "You need 20 more coins", 1000, 1000)]
	[InlineData("addPower", 30, "You need 70 more coins", 1000, 1000)]
	public void BuyingSpendsCoinsOrTellsHowManyAreMissing (string button, int coins, string shown, int life, int power) {
		GameConstants.updateCoins(coins);
		VersusMenuListener v = Versus();
		typeof(VersusMenuListener).GetMethod(button).Invoke(v, null);
		// One second lets the alert's Start write its message; the search below covers inactive
		// objects too.
		MonoBehaviour.Run(1);
		Assert.Contains(shown, GameObject.all.Select(g => g.GetComponent<Text>()?.text));
		// With 120 coins, health costs 50 and adds 100 life (70 left, bar 1100/5000 = 0.22) and
		// power costs 100 and adds 20 (20 left, bar 1020/2000 = 0.51); with 30 coins nothing
		// changes and the alert names the shortfall.
		Assert.Equal((coins > 50 ? shown : "30", life, power, life / 5000f, power / 2000f), (GameConstants.getCoins().ToString(), GameConstants.getHealth(0), GameConstants.getStamina(0), v.ownhealth.value, v.ownGauge.value));
	}

	[Theory]
	[InlineData(GameMode.VersusMode, "MainMenu")]
	[InlineData(GameMode.KnockoutMode, "KnockoutModeMenu")]
	[InlineData(GameMode.MapMode, "MapModeMenu")]
	public void BackOpensTheModesScreen (GameMode mode, string screen) {
		VersusMenuListener v = Versus(mode);
		v.backButtonClicked();
		// v == null holds once the listener is destroyed; the menu prefab itself is inactive, so
		// only an opened copy passes activeSelf.
		Assert.True(v == null && Shown("Player1") == Shown("Player2") && GameObject.all.Any(g => g.name == screen && g.activeSelf));
	}

	[Theory]
	[InlineData(GameMode.VersusMode, "BattleScreen")]
	[InlineData(GameMode.StoryMode, "StoryModeOpeningScreen")]
	public void NextMatchWarmsUpThenStartsTheFight (GameMode mode, string screen) {
		AdConstants.shouldBannerShowInMatch = 1;
		VersusMenuListener v = Versus(mode);
		v.changeEnemyIndexUp();
		// Cleared so the last assertion shows the enemy is picked again from index 2, except in
		// story mode, where it stays null.
		UFE.config.player2Character = null;
		v.nextMatchButtonClicked();
		MonoBehaviour.Run(1);
		SumoWarmUpPlayersMenuListener w = SumoWarmUpPlayersMenuListener.Share;
		Camera camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		Assert.True(v == null && !UFEBridgeScript.instance.HeaderMenu.activeSelf && camera.fieldOfView == 30 && w.Sumoplayer2Name.text == "Wrestler 2" && UFE.openedScreen == null);
		// Wrestlers stand at x = -3 and 3, turned to y = 90 and -90, at four times size, bowing.
		foreach (var (p, x) in new[] { (w.player1, -3), (w.player2, 3) })
			Assert.Equal((new Vector3(x, 0, -7), Quaternion.Euler(0, x * -30, 0), Vector3.one * 4, "Bow"), (p.transform.localPosition, p.transform.localRotation, p.transform.localScale, p.GetComponent<Animator>().state));
		// Five seconds after the button, the fight screen is open and the warm-up and both
		// wrestlers are gone.
		MonoBehaviour.Run(4);
		Assert.Equal((screen, AdConstants.States.OnPlaying, 16f, 10f, false), (UFE.openedScreen, AdConstants.currentState, camera.fieldOfView, camera.nearClipPlane, camera.GetComponent<CutSceneCamera>().enabled));
		Assert.True(w == null && Shown("Player1") == Shown("Player2") && UFE.config.player2Character == (mode == GameMode.StoryMode ? null : UFE.config.characters[2]));
	}

	[Fact]
	public void OnlyTheFirstTournamentManagerStaysAndDrawsAnotherTeam () {
		// Before isTorunament is set, a new manager is expected to be gone at once.
		Assert.True(Manager() == null);
		ControllerScript.isTorunament = true;
		ControllerScript.team1 = "JPN";
		// team1 is JPN, entry 0 of getArrayOfTeams, and team2 must not come out 0 in any of fifty
		// draws; destroying the first each round leaves no manager for the next.
		for (int i = 0; i < 50; i++) {
			TorunametManagerScript first = Manager();
			Assert.True(first != null && ControllerScript.team2 != 0);
			Assert.True(Manager() == null);
			Object.Destroy(first.gameObject);
		}
	}
}
