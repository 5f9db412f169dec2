public class WeaponRecommend {
	/// <summary>
	/// The first weapon not yet unlocked, or -1 when all are.
	/// </summary>
	public static int getRecommendWeaponIndex() {
		for(int i = 0; i < GameR.weaponManager.weapons.Count; i++) {
			if(!GameR.weaponManager.GetWeapon(i).bUnlock) {
				return i;
			}
		}
		return -1;
	}
}
