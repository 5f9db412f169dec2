/// <summary>
/// The screen the game is on; popups remember it to give it back.
/// </summary>
public enum GameState {
	MENU,
	MAP,
	LEVELSELECT,
	UPGRADEDEFENSE,
	UPGRADETJ
}
