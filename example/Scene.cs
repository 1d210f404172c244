/*
 * Builds the scene the example and tests run on: a camera, a coin header, the ad objects, the UFE
 * bridge, 27 wrestlers and menu prefabs registered under SubMenus/ in Resources. Build can run
 * again, as each test does, because it first removes the previous objects and pending Invokes;
 * PlayerPrefs and the clock are left as they were.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the editor's scene and prefab files would hold. A prefab is an inactive object that Instantiate copies.
/// </summary>
public static class Scene {
	public static void Build () {
		// ToArray copies the list because Destroy removes each object from GameObject.all while it
		// is walked.
		foreach (GameObject g in GameObject.all.ToArray()) Object.Destroy(g);
		MonoBehaviour.due.Clear();
		UFE.openedScreen = null;
		AdConstants.currentState = AdConstants.States.OnMenu;

		// The camera must exist before the UFE object below, whose Awake runs inside AddComponent
		// and reads the MainCamera position; without it that lookup gives null and Awake throws.
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.localPosition = new Vector3(0, 1, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<CutSceneCamera>();
		GameObject header = new GameObject("Header") { tag = "Header" };
		header.AddComponent<HeaderMenuListener>().coinsText = Add<Text>(header, "Coins");
		GameObject ui = new GameObject("UI") { tag = "UI" };
		ui.AddComponent<AdManager>();
		ui.AddComponent<AdController>();
		new GameObject("UFE").AddComponent<UFEBridgeScript>().HeaderMenu = header;
		// Wrestler 0 to Wrestler 26, each with 1000 life and gauge and an inactive prefab of the
		// same name.
		UFE.config.characters = Enumerable.Range(0, 27).Select(i => new CharacterInfoEditor.CharacterInfo {
			characterName = "Wrestler " + i, lifePoints = 1000, maxGaugePoints = 1000, characterPrefab = Prefab("Wrestler " + i) }).ToArray();

		GameObject versus = Menu("VersusMenu");
		// The listener sits on an inactive prefab, so its Awake waits until Open copies and
		// activates it.
		VersusMenuListener v = versus.AddComponent<VersusMenuListener>();
		v.SumoPlayer1Name = Add<Text>(versus, "Player1Name");
		v.Sumoplayer2Name = Add<Text>(versus, "Player2Name");
		v.instructionText = Add<Text>(versus, "Instruction");
		v.ownhealth = Add<Slider>(versus, "OwnHealth");
		v.enemyHealth = Add<Slider>(versus, "EnemyHealth");
		v.ownGauge = Add<Slider>(versus, "OwnGauge");
		v.enemyGauge = Add<Slider>(versus, "EnemyGauge");
		GameObject warmUp = Menu("WarmUpPlayersMenu");
		SumoWarmUpPlayersMenuListener w = warmUp.AddComponent<SumoWarmUpPlayersMenuListener>();
		w.SumoPlayer1Name = Add<Text>(warmUp, "Player1Name");
		// Player2Name lies under an inactive panel, and Instantiate activates only the copy's
		// root, so in each warm-up copy this text is not among the active objects.
		w.Sumoplayer2Name = Add<Text>(Prefab("Player2Panel", warmUp), "Player2Name");
		GameObject alert = Menu("CoinsAlertDialog");
		alert.AddComponent<CoinsAlertDialog>().messageText = Add<Text>(alert, "Message");
		Menu("MainMenu");
		Menu("KnockoutModeMenu");
		Menu("MapModeMenu");
	}

	/// <summary>
	/// Opens a menu from its prefab, as the game's menus do, and hands back its listener.
	/// </summary>
	public static T Open<T> (string menu) where T : Component {
		// A name Build did not register makes Load give null and Instantiate throw; GetComponent
		// gives null if the copy's root has no T.
		return (Object.Instantiate(Resources.Load("SubMenus/" + menu)) as GameObject).GetComponent<T>();
	}

	static GameObject Prefab (string name, GameObject parent = null) {
		GameObject g = new GameObject(name);
		// Inactive, so it neither wakes, starts nor is found by tag, yet stays in GameObject.all.
		g.SetActive(false);
		g.transform.parent = parent?.transform;
		return g;
	}

	static GameObject Menu (string name) {
		return (GameObject)(Resources.assets["SubMenus/" + name] = Prefab(name));
	}

	static T Add<T> (GameObject parent, string name) where T : Component, new() {
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g.AddComponent<T>();
	}
}
