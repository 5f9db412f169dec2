/*
 * Checks a round's start in both modes, the player's spawn slot, and the map list's unlocking,
 * linking and clearing, against the enemy tables, prop powers and saved flags.
 */
using System;
using UnityEngine;
using Xunit;

public class RoundTests : GameTest {
	/// <summary>
	/// Scene objects for the maps, tagged MAP and named map1 upward, to hand to setMapsRref.
	/// </summary>
	static GameObject[] MapObjects(int count) {
		GameObject[] maps = new GameObject[count];
		for(int i = 0; i < count; i++) {
			maps[i] = new GameObject("map" + (i + 1));
			maps[i].tag = "MAP";
		}
		return maps;
	}

	/// <summary>
	/// A tagged object left from an earlier round, which StartGame is expected to clear.
	/// </summary>
	static void Leftover(String tag) {
		new GameObject(tag).tag = tag;
	}

	[Fact]
	public void StartGameClearsAndBuildsTheRoundForEachMode() {
		StartBehindCheck();
		SceneUI();
		GameR.mapManager.setMapsRref(MapObjects(5));
		Leftover("Zombie");
		Leftover("Gangsters");
		// Stage 6 gives 10+2*6=22 plain zombies, 6/3=2 medium bosses and 6/5=1 boss, 25 in all.
		ZombieQModeManager.curSelectLevel = 6;
		// Level 9 against stage 6 gives defence max(0, 10*(9-6)) = 30.
		PlayerRManager.player.setLevel(9);
		GameR.propManager.getCurSelectedArmor().count = 1;
		// Main gun 1 with gun 0 in hand: StartGame is expected to put the main gun back in hand.
		GameR.weaponManager.EquipeGun(1);
		PlayerRManager.player.curSelectedGun = 0;
		GameR.gameManager.SetbGameOver(true);

		GameR.gameManager.StartGame();
		GameObject[] map = GameObject.FindGameObjectsWithTag("MAP");
		Assert.Equal("map2(Clone)", Assert.Single(map).name);
		Assert.Equal(22 + 2 + 1, GameObject.FindGameObjectsWithTag("Zombie").Length);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Gangsters"));
		// Base 100, plus armor power 50 for one owned armor, plus zombie defence 30.
		Assert.Equal(100 + 50 + 30, PlayerRManager.player.blood);
		// With no gloves the reach is 20, scaled by the screen width factor.
		Assert.Equal(20 * AdjustGui.xScale, ArmR.lSize);
		Assert.Equal("保护SJ，需要杀掉 25 丧尸.", ShowMessage.msg.msgLabel.text);
		Assert.Same(GameR.weaponManager.GetWeapon(1), GameR.weaponManager.getCurSelectedGun());
		Assert.False(GameR.gameManager.bGameOver);
		Assert.True(PlayUI.playUIScript.playUI.activeSelf);

		// Gangster mode: no zombie defence or message, gloves set the reach.
		GameR.modeManager.curMode = GameMode.GangsterMode;
		GangsterManagerS.curSelectLevel = 4;
		GameR.propManager.getCurSelectedArmor().count = 0;
		GameR.propManager.getCurSelectedGloves().count = 1;
		ShowMessage.msg.msgLabel.text = "";
		GameR.gameManager.StartGame();
		Assert.Equal(100, PlayerRManager.player.blood);
		Assert.Equal(30 * AdjustGui.xScale, ArmR.lSize);
		// In gangster mode the enemy count is the chosen level itself.
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("Gangsters").Length);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Zombie"));
		// The zombie round's map clone is gone before the new one is made.
		Assert.Single(GameObject.FindGameObjectsWithTag("MAP"));
		Assert.Equal("", ShowMessage.msg.msgLabel.text);

		GameR.gameManager.SetbWin(true);
		Assert.True(GameR.gameManager.bWin);
	}

	[Fact]
	public void PlayerSpawnsAtTheLevelsSlotOfTheCurrentMap() {
		StartBehindCheck();
		GameObject positions = new GameObject("PlayerPosition");
		positions.tag = "PlayerPosition";
		GameObject map2 = new GameObject("Map2");
		map2.transform.parent = positions.transform;
		for(int i = 0; i < 10; i++) {
			GameObject pos = new GameObject("PlayerPos" + i);
			pos.transform.parent = map2.transform;
			pos.transform.position = new Vector3(i, 1, 0);
			pos.transform.rotation = new Quaternion(0, i, 0, 1);
		}
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		GameObject camera = new GameObject("FPSCamera");
		camera.tag = "FPSCamera";
		// The slots sit under Map2, matching the default current map index of 2; level 13 is
		// expected to pick PlayerPos2.
		GangsterManagerS.curSelectLevel = 13;

		GameR.gameManager.SetPlayerPosition();
		// The slot's position goes to the player and its rotation to the camera.
		Assert.Equal(new Vector3(2, 1, 0), player.transform.position);
		Assert.Equal(new Quaternion(0, 2, 0, 1), camera.transform.rotation);
	}

	[Fact]
	public void MapsAreListedUnlockedLinkedAndCleared() {
		MapManagerR maps = new MapManagerR();
		Assert.Equal(5, maps.maps.Count);
		Assert.Equal(2, maps.GetCurMapIndex());
		Assert.Equal("阿拉伯", maps.GetCurMap().name);
		Assert.Equal(10, maps.GetCurMap().playerPosCount);
		maps.SetCurMapIndex(4);
		Assert.Equal("广场镇", maps.GetCurMap().name);
		Assert.Equal(8, maps.getZombieModeMap(13));
		Assert.Equal(10, maps.getZombieModeMap(1));

		// The fifth map is locked until all are unlocked, and stays unlocked for a later start.
		Assert.False(maps.GetMapByIndex(4).bActive);
		maps.UnlockAllMaps();
		Assert.All(maps.maps.ToArray(), m => Assert.True(((MapR)m).bActive));
		// A fresh manager reads the flag back, since MapR.setActive saves and flushes it and
		// initMap loads it.
		Assert.True(new MapManagerR().GetMapByIndex(4).bActive);

		GameObject[] objects = MapObjects(5);
		maps.setMapsRref(objects);
		Assert.Same(objects[3], maps.GetMapByIndex(3).pref);
		// Six objects for five maps run past the list's end.
		Assert.Throws<ArgumentOutOfRangeException>(() => maps.setMapsRref(MapObjects(6)));

		maps.ClearAllMaps();
		Assert.Empty(GameObject.FindGameObjectsWithTag("MAP"));
		maps.SetCurUnlockMap(maps.GetMapByIndex(1));
		Assert.Same(maps.GetMapByIndex(1), maps.curUnlockMap);
	}
}
