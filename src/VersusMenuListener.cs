/*
 * Sets up the versus screen that comes before a fight. Awake chooses the enemy index by game mode
 * and creates both characters through UFEBridgeScript. It applies player 1's saved health and
 * stamina, sets the enemy's life by mode and shows all four values on sliders. Buttons return to
 * the mode's screen, open the warm-up menu, cycle through enemies, or spend coins to raise player
 * 1's life or gauge. Purchases are saved to GameConstants and the header's coin display is
 * refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersusMenuListener : MonoBehaviour {
	public Text SumoPlayer1Name;
	public Text Sumoplayer2Name;
	public GameObject instruction;
	public Text instructionText;
	public CharacterInfoEditor.CharacterInfo myInfo;

	public Slider ownhealth,enemyHealth,ownGauge,enemyGauge;
	
	void Awake () 
	{
		SumoPlayer1Name.text = GameConstants.getTempPlayerName(); 
		UFEBridgeScript.instance.setCameraToInitialPosition();
		UFEBridgeScript.state = UFEBridgeScript.MenuState.VERSUS_MENU;
		if (UFE.gameMode == GameMode.KnockoutMode) {
			// Knockout keeps the enemy already chosen.

		} 
		else if (UFE.gameMode == GameMode.MapMode) {
			// The remainder of 14 gives 0 to 13, and 0, 11, 12 and 13 are remapped to 5, 24, 25
			// and 26. Level 15 gives 1, level 28 gives 0 and so 5, and level 25 gives 11 and so
			// 24.
			UFEBridgeScript.instance.enemyIndex = GameConstants.MapLevelNo% 14;
			if(UFEBridgeScript.instance.enemyIndex == 0)
				UFEBridgeScript.instance.enemyIndex = 5;
			else if(UFEBridgeScript.instance.enemyIndex == 11)
				UFEBridgeScript.instance.enemyIndex = 24;
			else if(UFEBridgeScript.instance.enemyIndex == 12)
				UFEBridgeScript.instance.enemyIndex = 25;
			else if(UFEBridgeScript.instance.enemyIndex == 13)
				UFEBridgeScript.instance.enemyIndex = 26;
			Debug.Log("Enemy Index:"+UFEBridgeScript.instance.enemyIndex);
		}
		else {UFEBridgeScript.instance.enemyIndex = 1;}
		// Cleared so selectMyPlayer and InstantiateEnemy assign fresh characters; player1Character
		// must be set again before its life is set below.
		UFE.config.player1Character = null;
		UFE.config.player2Character = null;
		UFEBridgeScript.instance.selectMyPlayer();
		UFEBridgeScript.instance.InstantiateEnemy ();
		Sumoplayer2Name.text = UFEBridgeScript.instance.enemyName;
		// Saved health and stamina for the current player replace the values the character starts
		// with.
		UFE.config.player1Character.lifePoints = GameConstants.getHealth (GameConstants.getCurrentPlayer ());	
		UFE.config.player1Character.maxGaugePoints = GameConstants.getStamina (GameConstants.getCurrentPlayer ());


		if (UFE.gameMode != GameMode.KnockoutMode && UFE.gameMode != GameMode.MapMode) {instructionText.text = "VERSUS MENU";}

		myInfo = UFE.config.player1Character;

		// The sliders treat 5000 life and 2000 gauge as full, so 2500 life shows as 0.5 and 1000
		// gauge as 0.5.
		ownhealth.value = myInfo.lifePoints / 5000f;
		ownGauge.value = myInfo.maxGaugePoints / 2000f;
		if (UFE.gameMode == GameMode.MapMode) {
			// Map mode enemy life is 1000 + 120 × level, so level 10 gives 2200, shown as 0.44.
			// Knockout uses 1000 + 300 × (match + 1), so match 0 gives 1300. Both values are
			// written into the shared character config.
			UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints = 1000 + 120*GameConstants.MapLevelNo;
		}
		else if (UFE.gameMode == GameMode.KnockoutMode){
			UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints = 1000 + 300*(UFEGameConstants.getKnockoutMatchNumber()+1);
		}
		enemyHealth.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].lifePoints / 5000f;
		enemyGauge.value = UFE.config.characters[UFEBridgeScript.instance.enemyIndex].maxGaugePoints / 2000f;
	}
	
	public void backButtonClicked () 
	{    
		Debug.Log("/////////////////////backButtonClicked");
		// Versus, Knockout and Map each return to their own screen and destroy both fighters. Any
		// other mode only destroys this menu.
		if (UFE.gameMode == GameMode.VersusMode) {
			UFEBridgeScript.instance.mainMenuCalled();
			Destroy(GameObject.FindGameObjectWithTag("Player1"));
			Destroy(GameObject.FindGameObjectWithTag("Player2"));
		} 
		else if (UFE.gameMode == GameMode.KnockoutMode){
			UFEBridgeScript.instance.GoToKnockoutModeScreen();
			Destroy(GameObject.FindGameObjectWithTag("Player1"));
			Destroy(GameObject.FindGameObjectWithTag("Player2"));
		}
		else if (UFE.gameMode == GameMode.MapMode){
			UFEBridgeScript.instance.GoToMapModeScreen();
			Destroy(GameObject.FindGameObjectWithTag("Player1"));
			Destroy(GameObject.FindGameObjectWithTag("Player2"));
		}
		Destroy(transform.root.gameObject);
	}
	
	public void nextMatchButtonClicked()
	{
		// The prefab is loaded by path from a Resources folder, and this menu is removed right
		// after it is spawned.
		Instantiate(Resources.Load("SubMenus/WarmUpPlayersMenu"));
		Destroy(transform.root.gameObject);
	}

	public void changeEnemyIndexUp () {
		UFEBridgeScript.instance.enemyChangeIndexUp ();
		Sumoplayer2Name.text = UFEBridgeScript.instance.enemyName;
	}

	public void changeEnemyIndexDown () {
		UFEBridgeScript.instance.enemyChangeIndexDown ();
		Sumoplayer2Name.text = UFEBridgeScript.instance.enemyName;
	}

	void randomEnemyCountry() {
		int random = UnityEngine.Random.Range(1, ControllerScript.getArrayOfTeams().Length);
	}
	public void addHealth()
	{
		// One purchase costs 50 coins and adds 100 life. The 5000 check runs before the add, so
		// from 4900 one purchase reaches exactly 5000 and the next is refused.
		if(ownhealth.value<1){
			if(GameConstants.getCoins()>=50 && UFE.config.player1Character.lifePoints<5000){
				UFE.config.player1Character.lifePoints+=100;
				GameConstants.setHealth(GameConstants.getCurrentPlayer(),UFE.config.player1Character.lifePoints);
				GameConstants.updateCoins(GameConstants.getCoins()-50);
				GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
				ownhealth.value = myInfo.lifePoints / 5000f;
 			}
			else
			{
				// The alert shows the shortfall, so with 30 coins requiredCoins becomes 20.
				Instantiate(Resources.Load("SubMenus/CoinsAlertDialog")); 
				CoinsAlertDialog.requiredCoins= 50-GameConstants.getCoins();
			}
		}
	}

	public void addPower()
	{
		if(ownGauge.value<1){
			// One purchase costs 100 coins and adds 20 gauge. The check runs before the add, so
			// from 1980 one purchase reaches exactly 2000.
			if(GameConstants.getCoins()>=100 && UFE.config.player1Character.maxGaugePoints<2000){
				UFE.config.player1Character.maxGaugePoints+=20;
				GameConstants.setStamina(GameConstants.getCurrentPlayer(),UFE.config.player1Character.maxGaugePoints);
				GameConstants.updateCoins(GameConstants.getCoins()-100);
				GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
				ownGauge.value = myInfo.maxGaugePoints / 2000f;
 			}
			else
			{
				Instantiate(Resources.Load("SubMenus/CoinsAlertDialog")); 
				// With 40 coins the alert asks for 60 more.
				CoinsAlertDialog.requiredCoins= 100-GameConstants.getCoins();
			}
		}
	}
}
