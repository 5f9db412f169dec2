/// <summary>
/// The gangster-mode level chosen on the level screen.
/// </summary>
public class GangsterManagerS {
	public static int curSelectLevel = 1;
}
