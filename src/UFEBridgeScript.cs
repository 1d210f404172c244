using UnityEngine;

/// <summary>
/// Lasting link between the game's menus and UFE: keeps the chosen enemy, shows both wrestlers and
/// opens the screens the menus ask for.
/// </summary>
public class UFEBridgeScript : MonoBehaviour {
	public enum MenuState { VERSUS_MENU }
	public static UFEBridgeScript instance;
	public static MenuState state;
	public GameObject HeaderMenu;
	public int enemyIndex;
	public string enemyName;
	private Vector3 cameraPosition;

	void Awake () {
		instance = this;
		cameraPosition = GameObject.FindGameObjectWithTag("MainCamera").transform.localPosition;
	}

	public void setCameraToInitialPosition () {
		GameObject.FindGameObjectWithTag("MainCamera").transform.localPosition = cameraPosition;
	}

	public void selectMyPlayer () {
		UFE.config.player1Character = UFE.config.characters[GameConstants.getCurrentPlayer()];
		showWrestler(UFE.config.player1Character, "Player1");
	}

	public void selectEnemy () {
		UFE.config.player2Character = UFE.config.characters[enemyIndex];
	}

	public void InstantiateEnemy () {
		selectEnemy();
		enemyName = UFE.config.player2Character.characterName;
		showWrestler(UFE.config.player2Character, "Player2");
	}

	public void enemyChangeIndexUp () {
		enemyIndex = (enemyIndex + 1) % UFE.config.characters.Length;
		InstantiateEnemy();
	}

	public void enemyChangeIndexDown () {
		enemyIndex = (enemyIndex + UFE.config.characters.Length - 1) % UFE.config.characters.Length;
		InstantiateEnemy();
	}

	public void fightMenuCalled () {
		UFE.StartBattleScreen();
	}

	public void mainMenuCalled () {
		HeaderMenu.SetActive(true);
		Instantiate(Resources.Load("SubMenus/MainMenu"));
	}

	public void GoToKnockoutModeScreen () {
		Instantiate(Resources.Load("SubMenus/KnockoutModeMenu"));
	}

	public void GoToMapModeScreen () {
		Instantiate(Resources.Load("SubMenus/MapModeMenu"));
	}

	/// <summary>
	/// Shows the wrestler under the tag, in place of the one shown there before.
	/// </summary>
	private void showWrestler (CharacterInfoEditor.CharacterInfo character, string tag) {
		Destroy(GameObject.FindGameObjectWithTag(tag));
		(Instantiate(character.characterPrefab) as GameObject).tag = tag;
	}
}
