// Stand-in for the UFE fighting-engine library: it fights no bout. Each screen call only records the
// screen it opened, for the example to print and a test to read.
using UnityEngine;

public enum GameMode { VersusMode, StoryMode, KnockoutMode, MapMode }

public class UFE {
	public static GameMode gameMode;
	public static Config config = new Config();
	public static string openedScreen;

	public static void StartStoryModeOpeningScreen() => openedScreen = "StoryModeOpeningScreen";
	public static void StartBattleScreen() => openedScreen = "BattleScreen";

	public class Config {
		public CharacterInfoEditor.CharacterInfo player1Character, player2Character;
		public CharacterInfoEditor.CharacterInfo[] characters;
	}
}

public class CharacterInfoEditor {
	public class CharacterInfo {
		public string characterName;
		public GameObject characterPrefab;
		public int lifePoints, maxGaugePoints;
	}
}
