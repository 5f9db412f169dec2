using UnityEngine;
using System;

/// <summary>
/// The game mode and the enemies a round starts with.
/// </summary>
public class ModeManagerR {
	public GameMode curMode = GameMode.ZombieMode;

	/// <summary>
	/// The defence level the chosen zombie stage asks for.
	/// </summary>
	public int zombieModeLevel {
		get { return ZombieQModeManager.curSelectLevel; }
	}

	public GameMode getCurMode() {
		return curMode;
	}

	public void CreateModeRoles() {
		if(curMode == GameMode.ZombieMode) {
			int stage = ZombieQModeManager.curSelectLevel;
			int count = NumericalZombieModeManager.getEnemyCountUnBoss(stage) + NumericalZombieModeManager.getEnemyCountMediumBoss(stage)
				+ NumericalZombieModeManager.getEnemyCountBoss(stage);
			CreateRoles("Zombie", count);
		}
		else {
			CreateRoles("Gangsters", GangsterManagerS.curSelectLevel);
		}
	}

	void CreateRoles(String tag, int count) {
		for(int i = 0; i < count; i++) {
			GameObject role = new GameObject(tag);
			role.tag = tag;
		}
	}
}
