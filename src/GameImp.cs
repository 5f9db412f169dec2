/// <summary>
/// Stores whatever GameInterface it is handed in one static field, gameInterface, shared by all
/// instances.
/// </summary>
public class GameImp : GameInterface {
	public static GameInterface gameInterface = null;

	public void SetInterface(GameInterface gi) {
		gameInterface = gi;
	}
}
