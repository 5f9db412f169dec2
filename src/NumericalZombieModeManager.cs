using System;

/// <summary>
/// Zombie-mode tables: upgrade prices, defence and enemy counts by stage.
/// </summary>
public class NumericalZombieModeManager {
	public static int needCoinsUpgrade(int level) {
		return 1000 * level;
	}

	/// <summary>
	/// 10 a level above the stage, never below 0.
	/// </summary>
	public static int getPlayerDefense(int level, int stage) {
		return Math.Max(0, 10 * (level - stage));
	}

	public static int getEnemyCountUnBoss(int stage) {
		return 10 + 2 * stage;
	}

	public static int getEnemyCountMediumBoss(int stage) {
		return stage / 3;
	}

	public static int getEnemyCountBoss(int stage) {
		return stage / 5;
	}
}
