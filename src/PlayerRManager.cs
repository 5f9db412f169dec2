/// <summary>
/// Static holder of the one PlayerR; it stays null until the game's Awake passes the package check.
/// </summary>
public class PlayerRManager {
	public static PlayerR player = null;

	public static PlayerR GetPlayer() {
		return player;
	}
}
