/*
 * Holds the game-wide static state and creates it at startup. Awake builds each shared manager and
 * the player only while its static is still null, so they are created once and stay in place
 * across later scene loads. The rest of the game reaches them through these statics, as
 * GameManagerR.StartGame does. Sensitivity and smooth speed are read from PlayerPrefs when the
 * game manager is first created, and their setters save them again right away.
 */
using UnityEngine;
using System;
using System.Collections;

public class GameR : MonoBehaviour {
	public static AsyncOperation async;
	public static GameState gameState =GameState.MENU;
	
	public const String sensitivityStr="sensitivity";
	public const String smoothSpeedStr="smoothSpeed";
	public static bool bBackGameState = false;
	
	public static String b2="U3";
	public const String packageName = "com.critical.strike.shoot.fire.fssc";

	public static void SetGameState(GameState gs) {
		gameState=gs;
	}

	public static bool bSound=true;
	public static float sensitivityValue=0.65f;
	public static float smoothSpeed=0.5f;
	public static float fov=30.0f;
	public static float fovmin=5.0f;
	public static float fovmax=50.0f;

	public static Purchase purchase=null;
	public static MapManagerR mapManager=null;
	public static WeaponManagerR weaponManager=null;
	public static PropManagerR propManager=null;
	public static ModeManagerR modeManager=null;
	public static GameManagerR gameManager=null;
	public static GameSoundResR gameSoundRes=null;
	public static Hashtable gameStateHashtable = new Hashtable();

	void Awake() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		GameManager.SetPackage (packageName);
		GameInterface gimp = new GameImp ();
		gimp.SetInterface (gimp);
		// When the package check fails, Awake stops here and no manager is created.
		if (!GameManager.CheckPackage ()) {			
			return;
		}
		if(mapManager == null) {
			mapManager = new MapManagerR();
		}
		if(weaponManager==null) {
			weaponManager=new WeaponManagerR();
		}
		if(propManager==null) {
			propManager=new PropManagerR();
		}
		if(modeManager==null) {
			modeManager=new ModeManagerR();
		}
		if(gameManager==null) {
			gameManager=new GameManagerR();
			// These 0.5 values replace the 0.65 field initializer and are used only when nothing
			// has been saved.
			sensitivityValue = 0.5f;
			smoothSpeed = 0.5f;
			sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat(sensitivityStr,sensitivityValue);
			smoothSpeed = PreviewLabs.PlayerPrefs.GetFloat(smoothSpeedStr,smoothSpeed);
		}
		if(PlayerRManager.player==null) {
			PlayerRManager.player=new PlayerR();
		}
		// Unlike the managers above, this is looked up again on every Awake from the object tagged
		// Games.
		gameSoundRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResR>();
	}
	
	public static void SetSensitivityValue(float sv) {
		sensitivityValue = sv;
		PreviewLabs.PlayerPrefs.SetFloat(sensitivityStr,sv);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public static void SetSmoothSpeed(float ss) {
		smoothSpeed=ss;
		PreviewLabs.PlayerPrefs.SetFloat(smoothSpeedStr,ss);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void AddCoins(string coins) {
		// int.Parse throws on text that is not a whole number. A negative amount lowers the
		// balance.
		int c = int.Parse(coins);
		PlayerRManager.player.setCoins(PlayerRManager.player.coins+c);
		ShowMessage.msg.showMsg("获得"+c+" 金币.");
		// The store display is refreshed with the new balance only when scene 0 is loaded.
		if(Application.loadedLevel==0) {
			Store.storeScript.UpdateStore();
		}
	}
}
