/// <summary>
/// Whether the player is in the menus or in a bout, for the ads, and whether the banner shows in a match.
/// </summary>
public class AdConstants {
	public enum States { OnMenu, OnPlaying }
	public static States currentState = States.OnMenu;
	public static int shouldBannerShowInMatch;
}
