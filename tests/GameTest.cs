using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game is all statics: one case at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each case starts from an empty scene with the game's statics set back; saved values go to a
/// fresh folder for the run. The helpers wire scene objects as the scenes would.
/// </summary>
public abstract class GameTest {
	static GameTest() {
		Application.persistentDataPath = Directory.CreateTempSubdirectory("game-tests").FullName;
	}

	protected GameTest() {
		Application.LoadLevel("test");
		Application.loadedLevel = 0;
		Application.bundleIdentifier = "";
		Time.time = 0;
		GameR.mapManager = null;
		GameR.weaponManager = null;
		GameR.propManager = null;
		GameR.modeManager = null;
		GameR.gameManager = null;
		GameR.async = null;
		GameR.bSound = true;
		GameR.SetGameState(GameState.MENU);
		PlayerRManager.player = null;
		ZombieQModeManager.curSelectLevel = 1;
		GangsterManagerS.curSelectLevel = 1;
		UpgradeBtnClick.bUpgradeBtnPressed = false;
	}

	/// <summary>
	/// The "Games" object as the host builds it.
	/// </summary>
	protected static GameObject Games() {
		GameObject games = new GameObject("Games");
		games.tag = "Games";
		games.AddComponent<GameSoundResR>();
		games.AddComponent<GameR>();
		return games;
	}

	/// <summary>
	/// Starts the game behind the package check: the test's own call sets the identifier.
	/// </summary>
	protected static GameObject StartBehindCheck() {
		GameObject games = Games();
		Application.bundleIdentifier = GameR.packageName;
		games.SendMessage("Awake");
		games.SendMessage("Start");
		return games;
	}

	protected static T Add<T>(String name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// The scene scripts the jobs report to, started.
	/// </summary>
	protected static void SceneUI() {
		ShowMessage message = Add<ShowMessage>("Message");
		message.msgLabel = Add<UILabel>("MessageLabel");
		Store store = Add<Store>("Store");
		store.coins = Add<UILabel>("StoreCoins");
		CommonUI common = Add<CommonUI>("Common");
		common.coins = Add<UILabel>("CommonCoins");
		PlayUI play = Add<PlayUI>("Play");
		play.playUI = new GameObject("PlayPanel");
		play.playUI.SetActive(false);
		AESWComm comm = Add<AESWComm>("Comm");
		GameObject nature = new GameObject("3Nature");
		nature.transform.parent = comm.transform;
		nature.SetActive(false);
		ProgressUI progress = Add<ProgressUI>("Progress");
		progress.progressUI = new GameObject("ProgressPanel");
		progress.progressUI.SetActive(false);
		foreach(MonoBehaviour script in new MonoBehaviour[] { message, store, common, play, comm, progress }) {
			script.gameObject.SendMessage("Start");
		}
	}

	protected static void Click(String buttonName) {
		GameObject button = new GameObject(buttonName);
		button.AddComponent<BtnClick>();
		button.SendMessage("OnClick");
	}

	protected static void PressUpgradeButton(bool pressed) {
		GameObject button = new GameObject("UpgradeBtn");
		button.AddComponent<UpgradeBtnClick>();
		button.SendMessage("OnPress", pressed);
	}

	protected static void Frame(MonoBehaviour script, float time) {
		Time.time = time;
		script.gameObject.SendMessage("Update");
	}
}
