public class PropR {
	public int power;
	/// <summary>
	/// How many the player owns.
	/// </summary>
	public int count;

	public PropR(int power) {
		this.power = power;
	}

	public int getPower() {
		return power;
	}
}
