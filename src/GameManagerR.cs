/*
 * Sets up each round and clears the scene objects a round leaves behind. It also keeps a small
 * counter saved in PlayerPrefs. StartGame resets the round reward and queues the old tagged
 * objects for destruction through the three Clear methods. It then asks the shared managers on
 * GameR to build the map and the mode roles, equips the gun and works out the player's starting
 * blood. SetPlayerPosition is separate: it places the player from the current map index and
 * GangsterManagerS.curSelectLevel.
 */
using UnityEngine;
using System;
using PreviewLabs;

public class GameManagerR {
	public bool bGameOver;
	public bool bWin;
	public GameObject gui;
	public static int rewardCoins = 0;

	public static String a = "QG";
	/// <summary>
	/// Loaded from PlayerPrefs under YDSTR in the constructor; AddYDCount writes it back only while
	/// it stays below 8.
	/// </summary>
	public int ydcount = 0;
	public const String YDSTR ="YDSTR";

	public GameManagerR() {
		ydcount=PreviewLabs.PlayerPrefs.GetInt(YDSTR,0);
	}

	public void AddYDCount() {
		ydcount++;
		// Once the count reaches 8 it rises in memory but is not saved, so the stored value stops
		// at 7. For example, with 7 stored, a call makes ydcount 8 and returns, and the next run
		// loads 7 again.
		if(ydcount>=8) {
			return;
		}
		PreviewLabs.PlayerPrefs.SetInt(YDSTR,ydcount);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void StartGame() {
		rewardCoins=0;

		ClearAll();
		ClearEffect();
		ClearMap();
		GameR.mapManager.CreateMap();
		GameR.modeManager.CreateModeRoles();

		GameR.weaponManager.EquipeCurSelectedGun();
		Debug.Log("GameR.weaponManager.getCurSelectedGun:"+GameR.weaponManager.getCurSelectedGun());
		PlayerR player = PlayerRManager.GetPlayer();

		// Base blood is 100, and the power of the selected armor is added only when at least one
		// is owned; for example, power 30 gives 130.
		if(GameR.propManager.getCurSelectedArmorCount()>0) {
			player.setBlood(100 + GameR.propManager.getCurSelectedArmor().getPower());
		}
		else {
			player.setBlood(100);
		}

		int gl_count =GameR.propManager.getCurSelectedGlovesCount();
		// Arm size comes from the power of the selected gloves, or 20 when none are owned, and
		// either value is multiplied by AdjustGui.xScale.
		if(gl_count>0) {
			PropR gl =  GameR.propManager.getCurSelectedGloves();
			ArmR.lSize = gl.power*AdjustGui.xScale;
		}
		else {
			ArmR.lSize = 20.0f*AdjustGui.xScale;
		}

		// Zombie mode adds a defense bonus, worked out from player level and selected level, on
		// top of the armor result. It then puts the boss, non-boss and medium-boss counts added
		// together in place of the $ in needKill.
		if(GameR.modeManager.curMode==GameMode.ZombieMode) {
			player.setBlood(player.blood + NumericalZombieModeManager.getPlayerDefense(player.level,ZombieQModeManager.curSelectLevel));
			ShowMessage.msg.showMsg(GameStringR.needKill.Replace("$",""+(NumericalZombieModeManager.getEnemyCountBoss(ZombieQModeManager.curSelectLevel)
				+NumericalZombieModeManager.getEnemyCountUnBoss(ZombieQModeManager.curSelectLevel)
			                                                                               +NumericalZombieModeManager.getEnemyCountMediumBoss(ZombieQModeManager.curSelectLevel))));
		}
		Debug.Log("player blood:"+player.blood);

		bGameOver=false;

		PlayUI.playUIScript.ShowPlay(true);

		Debug.Log("player.curSelectedGun"+player.curSelectedGun);
		Debug.Log("player.curSelectedMainGun"+player.curSelectedMainGun);
		Debug.Log("player.curSelectedSubGun"+player.curSelectedSubGun);
	}

	public void ClearEffect() {
		GameObject[] gefs = GameObject.FindGameObjectsWithTag("EF");
		foreach(GameObject of in gefs) {
			GameObject.Destroy(of.gameObject);
		}
		gefs = GameObject.FindGameObjectsWithTag("Egg");
		foreach(GameObject of in gefs) {
			GameObject.Destroy(of.gameObject);
		}
	}

	public void ClearMap() {
		GameObject[] map = GameObject.FindGameObjectsWithTag("MAP");
		foreach(GameObject of in map) {
			GameObject.Destroy(of.gameObject);
		}
	}

	public void ClearAll() {
		GameObject[] gd = GameObject.FindGameObjectsWithTag("GangstersDeath");
		foreach(GameObject of in gd) {
			GameObject.Destroy(of.gameObject);
		}

		gd = GameObject.FindGameObjectsWithTag("Gangsters");
		foreach(GameObject of in gd) {
			GameObject.Destroy(of.gameObject);
		}

		gd = GameObject.FindGameObjectsWithTag("Medical");
		foreach(GameObject of in gd) {
			GameObject.Destroy(of.gameObject);
		}

		// A zero delay removes these objects the same way the plain Destroy calls above do.
		GameObject[] zbs = GameObject.FindGameObjectsWithTag("Zombie");
		foreach(GameObject of in zbs) {
			GameObject.Destroy(of,0);
		}

		gd = GameObject.FindGameObjectsWithTag("ZombieDeath");
		foreach(GameObject of in gd) {
			GameObject.Destroy(of,0);
		}
	}

	public void SetPlayerPosition() {
		// The spawn child comes from cycling the selected level through the current map's position
		// count. With curMapIndex 2 (maps[1], 10 positions) and level 13, (13-1)%10 = 2 selects
		// Map2/PlayerPos2. The child name uses the 1-based index, while GetMapByIndex needs
		// index-1.
		Debug.Log("PlayerPos"+(GangsterManagerS.curSelectLevel-1)%GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount);
		GameObject playerPos = GameObject.FindGameObjectWithTag("PlayerPosition").transform.FindChild("Map"+GameR.mapManager.GetCurMapIndex())
			.transform.FindChild("PlayerPos"+(GangsterManagerS.curSelectLevel-1)%GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount).gameObject;
		Transform fpsCamera = GameObject.FindGameObjectWithTag("FPSCamera").transform;
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		player.position=playerPos.transform.position;
		// The player is moved to the spawn point, and the FPS camera takes the spawn point's
		// rotation.
		fpsCamera.rotation=playerPos.transform.rotation;
	}

	public void SetbGameOver(bool bOver) {
		bGameOver = bOver;
	}

	public void SetbWin(bool bWin) {
		this.bWin = bWin;
	}
}
