public class ArmR {
	/// <summary>
	/// The arm's reach.
	/// </summary>
	public static float lSize;
}
