/*
 * Loads coins, level and upgrade progress from PreviewLabs PlayerPrefs when built, with defaults
 * 0, 1 and 0.0. Each setter writes its value back and flushes at once, so a PlayerR built later
 * reads the latest value.
 */
using System;

/// <summary>
/// The player's coins, defence level and partial upgrade bar, saved in PreviewLabs PlayerPrefs.
/// </summary>
public class PlayerR {
	public const String coinsStr = "coins";
	public const String levelStr = "level";
	public const String levelUpgradeStr = "levelUpgrade";

	public int coins;
	public int level;
	public float levelUpgrade;
	/// <summary>
	/// Kept in memory only; setBlood does not save it.
	/// </summary>
	public int blood;
	/// <summary>
	/// Indexes into WeaponManagerR's list, kept in memory only; EquipeCurSelectedGun copies
	/// curSelectedMainGun back into curSelectedGun.
	/// </summary>
	public int curSelectedGun = 0;
	public int curSelectedMainGun = 0;
	public int curSelectedSubGun = 0;

	public PlayerR() {
		coins = PreviewLabs.PlayerPrefs.GetInt(coinsStr, 0);
		level = PreviewLabs.PlayerPrefs.GetInt(levelStr, 1);
		levelUpgrade = PreviewLabs.PlayerPrefs.GetFloat(levelUpgradeStr, 0.0f);
	}

	public void setCoins(int c) {
		coins = c;
		PreviewLabs.PlayerPrefs.SetInt(coinsStr, c);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setLevel(int l) {
		level = l;
		PreviewLabs.PlayerPrefs.SetInt(levelStr, l);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setLevelUpgrade(float lu) {
		levelUpgrade = lu;
		PreviewLabs.PlayerPrefs.SetFloat(levelUpgradeStr, lu);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setBlood(int b) {
		blood = b;
	}
}
