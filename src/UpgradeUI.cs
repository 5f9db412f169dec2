/*
 * Runs the plain defense upgrade panel: it trades coins for slider steps as UpgradeTjUI does, but
 * offers no weapon. ShowUpgrade remembers the current game state and switches to UPGRADEDEFENSE.
 * That state lets Update call UpgradeBtnOnPress while the upgrade button is held. The OK button
 * restores the remembered state, saves the slider fill on the player and hides the panel.
 */
using UnityEngine;
using System;

public class UpgradeUI : MonoBehaviour {
	public GameObject upgradeUI;

	public UILabel leftDefenseV;
	public UILabel rightDefenseV;
	public UISlider defenseSlider;
	public UILabel needCoins;
	public UILabel nd;
	float preTime;
	GameState preState;
	public UILabel tjUpgradeTo;
	public ParticleSystem[] upgradePS;
	public TweenScale ts;

	public static UpgradeUI upgradeUIScript =null;

	public static String f="Jk";

	const float intervalTime = 0.01f;
	// Use this for initialization
	void Start () {
		// Sets the static handle used by other scripts and starts the panel hidden.
		upgradeUIScript = this;
		upgradeUI.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// The state check keeps this panel from stepping while UpgradeTjUI reads the same button
		// flag.
		if(UpgradeBtnClick.bUpgradeBtnPressed && GameR.gameState==GameState.UPGRADEDEFENSE) {
			UpgradeBtnOnPress();
		}
	}

	public void QUpgradeDefenseBtnResponse() {
		string btn_name =BtnClick.btnname;
		if("OK".Equals(btn_name)) {
			GameR.SetGameState(preState);
			// This is the only place in this class where the fill is saved, so hiding through
			// ShowUpgrade(false) leaves the player's earlier levelUpgrade unchanged.
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
			AESWComm.aeswComm.ShowCommBtn("3Nature");
			upgradeUI.SetActive(false);
		}
	}

	public void UpgradeBtnOnPress ()
	{
		if(Time.time-preTime>intervalTime) {
				int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
				Debug.Log("Upgrade Need Total Coins:"+ncs);
				// Each step costs ncs/50 coins and adds 0.06 to the slider. For ncs 3000 that is
				// 60 coins a step, and the slider passes 1.0 on the 17th step.
				int needC=ncs/50;
				int newC=PlayerRManager.player.coins-needC;
				// The step is refused unless at least one coin is left after paying.
				if(newC<=0) {
					ShowMessage.msg.showMsg(GameStringR.noCoins);
					return;
				}
				PlayerRManager.player.setCoins(newC);
				defenseSlider.value+=0.06f;
				// A level-up resets saved progress to 0 and works out ncs again for the new next
				// level before the labels below are written.
				if(defenseSlider.value>=1.0f) {
					ShowMessage.msg.showMsg(GameStringR.upgradeSuccess.Replace("$",""+(PlayerRManager.player.level+1)));
					PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
					PlayerRManager.player.setLevelUpgrade(0.0f);
					ShowUpgradeProgress();
					ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
					
					GameR.gameSoundRes.PlayUpgrade();
					
					defenseSlider.value=0.0f;
				}
				nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1.0f-defenseSlider.value)));
				needCoins.text=""+(int)(ncs*(1.0f-defenseSlider.value));
				Debug.Log("ncs:"+ncs);
				Debug.Log("defenseSlider:"+(1.0f-defenseSlider.value));
				
				preTime=Time.time;
				CommonUI.commonUIScript.UpdateCommon();
				GameR.gameSoundRes.PlayUpgrading();
		}
		
	}

	public void ShowUpgrade(bool bShow) {
		if(bShow) {
			ts.ResetToBeginning();
			ts.Play();
			preState = GameR.gameState;
			upgradeUI.SetActive(true);
			GameR.SetGameState(GameState.UPGRADEDEFENSE);
			ShowUpgradeProgress();
		}
		else {
			upgradeUI.SetActive(false);
		}
	}

	void ShowUpgradeProgress() {
		leftDefenseV.text=""+PlayerRManager.player.level;
		rightDefenseV.text=""+(PlayerRManager.player.level+1);
		int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		// The slider resumes from the saved share; for example, 0.42 with ncs 3000 shows 1740
		// coins left.
		defenseSlider.value=PlayerRManager.player.levelUpgrade;
		needCoins.text=""+(int)(ncs*(1.0f-defenseSlider.value));
		nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1.0f-defenseSlider.value)));
		// The target level, zombieModeLevel, is appended straight after the prompt text.
		tjUpgradeTo.text=GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;
	}

	public void ClickOut() {
		Debug.Log ("ClickOut");
	}
}
