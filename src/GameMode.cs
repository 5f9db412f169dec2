/// <summary>
/// The two game modes; ModeManagerR starts in ZombieMode and picks the enemy tag by it.
/// </summary>
public enum GameMode {
	ZombieMode,
	GangsterMode
}
