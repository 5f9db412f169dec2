public class AdjustGui {
	/// <summary>
	/// Screen width against the width the interface was laid out for.
	/// </summary>
	public static float xScale = 1;
}
