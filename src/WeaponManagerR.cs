using System;
using System.Collections;

/// <summary>
/// Weapon list with saved unlock flags, and the player's main gun and gun in hand.
/// </summary>
public class WeaponManagerR {
	public ArrayList weapons = new ArrayList();

	public WeaponManagerR() {
		InitWeapons();
	}

	void InitWeapons() {
		AddWeapon("AK47", "ak47", 0, true);
		AddWeapon("HK23", "hk23", 5000, false);
		AddWeapon(GameStringR.LAKGold, "ak47_gold", 0, false);
		AddWeapon(GameStringR.LHK23Gold, "hk23_gold", 0, false);
	}

	void AddWeapon(String name, String spriteName, int price, bool bUnlock) {
		WeaponR w = new WeaponR();
		w.name = name;
		w.spriteName = spriteName;
		w.price = price;
		w.bUnlock = PreviewLabs.PlayerPrefs.GetInt(UnlockStr(weapons.Count), bUnlock ? 1 : 0) == 1;
		weapons.Add(w);
	}

	static String UnlockStr(int index) {
		return "weaponUnlock" + index;
	}

	public WeaponR GetWeapon(int index) {
		return (WeaponR)weapons[index];
	}

	public void EquipeGun(int index) {
		PlayerRManager.player.curSelectedMainGun = index;
		PlayerRManager.player.curSelectedGun = index;
	}

	public void EquipeCurSelectedGun() {
		PlayerRManager.player.curSelectedGun = PlayerRManager.player.curSelectedMainGun;
	}

	public WeaponR getCurSelectedGun() {
		return GetWeapon(PlayerRManager.player.curSelectedGun);
	}

	/// <summary>
	/// The in-app item that sells a gun, or null for a gun bought with coins.
	/// </summary>
	public String getPayItemName(GUNS gun) {
		if(gun == GUNS.AK47_GOLD) {
			return GameStringR.LAKGold;
		}
		if(gun == GUNS.HK23_GOLD) {
			return GameStringR.LHK23Gold;
		}
		return null;
	}

	/// <summary>
	/// Buys a gun with coins. A paid gun is not unlocked here: no billing is in this code.
	/// </summary>
	public bool UnlockGun(int index) {
		if(getPayItemName((GUNS)index) != null) {
			return false;
		}
		WeaponR w = GetWeapon(index);
		if(PlayerRManager.player.coins < w.price) {
			ShowMessage.msg.showMsg(GameStringR.noCoins);
			return false;
		}
		PlayerRManager.player.setCoins(PlayerRManager.player.coins - w.price);
		w.bUnlock = true;
		PreviewLabs.PlayerPrefs.SetInt(UnlockStr(index), 1);
		PreviewLabs.PlayerPrefs.Flush();
		return true;
	}
}
