/// <summary>
/// Tournament settings: whether one is played, the player's team code and the drawn opponent team.
/// </summary>
public class ControllerScript {
	public static bool isTorunament;
	public static string team1;
	public static int team2;

	public static string[] getArrayOfTeams () {
		return new string[] { "JPN", "MGL", "USA", "RUS", "GEO", "BGR", "EGY", "BRA", "CHN" };
	}
}
