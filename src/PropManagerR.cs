/// <summary>
/// The selected armor (adds to blood) and gloves (set the arm reach).
/// </summary>
public class PropManagerR {
	PropR armor = new PropR(50);
	PropR gloves = new PropR(30);

	public PropR getCurSelectedArmor() {
		return armor;
	}

	public int getCurSelectedArmorCount() {
		return armor.count;
	}

	public PropR getCurSelectedGloves() {
		return gloves;
	}

	public int getCurSelectedGlovesCount() {
		return gloves.count;
	}
}
