/// <summary>
/// The zombie stage chosen on the stage screen.
/// </summary>
public class ZombieQModeManager {
	public static int curSelectLevel = 1;
}
