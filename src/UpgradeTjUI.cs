/*
 * Runs a panel that can offer a defense upgrade and a recommended weapon. ShowUpgradeTj remembers
 * the previous game state, switches to UPGRADETJ and fills both halves, closing at once when
 * neither applies. While that state is set and the upgrade button is held, Update calls
 * UpgradeBtnOnPress, which spends coins to fill the slider and raises the player level when the
 * slider is full. CloseUT either starts loading the current map's scene or returns to the
 * remembered state. Slider progress is saved on the player only through the OK button, or after
 * the last recommended weapon is unlocked.
 */
using UnityEngine;
using System.Collections;

public class UpgradeTjUI : MonoBehaviour {
	public GameObject upgradeTjUI;

	public GameObject tjObj;
	public GameObject upgradeObj;

	public TweenScale ts;
	public UILabel tjUpgradeTo;
	public UILabel leftDefenseV;
	public UILabel rightDefenseV;
	public UISlider defenseSlider;
	public UILabel needCoins;
	public UILabel nd;
	float preTime;
	GameState preState;

	public ParticleSystem[] upgradePS;
	public static UpgradeTjUI upgradeTjUIScript = null;

	const float intervalTime = 0.01f;

	public static string LScene="map";
	// Use this for initialization
	void Start () {
		// Stores how gunSprite's size compares with the ak47_gold sprite, so every weapon sprite
		// is drawn at the same scale. For example, a widget 200 wide over a sprite 100 wide gives
		// 2, and an 80-wide sprite is then drawn 160 wide.
		upgradeTjUIScript = this;
		upgradeTjUI.SetActive(false);
		wpScaleX=gunSprite.localSize.x/gunSprite.atlas.GetSprite("ak47_gold").width;
		wpScaleY=gunSprite.localSize.y/gunSprite.atlas.GetSprite("ak47_gold").height;
	}

	// Update is called once per frame
	void Update () {
		// Runs every frame while the button is held; UpgradeBtnOnPress itself limits how often a
		// step is taken.
		if(UpgradeBtnClick.bUpgradeBtnPressed && GameR.gameState==GameState.UPGRADETJ) {
			UpgradeBtnOnPress();
		}
	}

	public void UpgradeDefenseTjBtnResponse() {
		string btn_name =BtnClick.btnname;
		if("OK".Equals(btn_name)) {
			// The partial fill is saved to the player here, so the next opening resumes from it.
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
			CloseUT();			
		}
		else if("Unlock".Equals(btn_name)) {
			// When UnlockGun reports failure, nothing else happens.
			if(GameR.weaponManager.UnlockGun(curTjWeapon)) {
				UnlockWeaponCallback();
			}
		}
	}

	public void UpgradeBtnOnPress ()
	{
		// Each step costs ncs/50 coins and adds 0.06 to the slider. For ncs 5000 a step costs 100
		// coins, and the 17th step passes 1.0, since 16 steps reach 0.96.
		if(Time.time-preTime>intervalTime) {
				int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
				Debug.Log("Upgrade Need Total Coins:"+ncs);
				int needC=ncs/50;
				int newC=PlayerRManager.player.coins-needC;
				// A step is refused unless at least one coin is left; for example, 100 coins
				// against a cost of 100 leaves 0 and is refused.
				if(newC<=0) {
					ShowMessage.msg.showMsg(GameStringR.noCoins);
					return;
				}
				PlayerRManager.player.setCoins(newC);
				defenseSlider.value+=0.06f;
				// When the slider is full, the level rises, saved progress goes back to 0 and the
				// labels are redrawn. ncs is then worked out again, so the labels below show the
				// cost of the new next level.
				if(defenseSlider.value>=1.0f) {
					ShowMessage.msg.showMsg(GameStringR.upgradeSuccess.Replace("$",""+(PlayerRManager.player.level+1)));
					PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
					PlayerRManager.player.setLevelUpgrade(0.0f);
					ShowUpgradeProgress();
					ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
					
					GameR.gameSoundRes.PlayUpgrade();
					
					defenseSlider.value=0.0f;
				}
				// The cost shown is the next level's total times the unfilled share; for example,
				// 5000 with 0.3 filled shows 3500.
				nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1.0f-defenseSlider.value)));
				needCoins.text=""+(int)(ncs*(1.0f-defenseSlider.value));
				Debug.Log("ncs:"+ncs);
				Debug.Log("defenseSlider:"+(1.0f-defenseSlider.value));
				
				preTime=Time.time;
				CommonUI.commonUIScript.UpdateCommon();
				GameR.gameSoundRes.PlayUpgrading();
		}
		
	}

	public void ShowUpgradeTj(bool bShow) {
		if(bShow) {
			ts.ResetToBeginning();
			ts.Play();
			preState = GameR.gameState;
			upgradeTjUI.SetActive(true);

			GameR.SetGameState(GameState.UPGRADETJ);
			// bU is false once the player's level already meets zombieModeLevel, and bT is false
			// when no weapon is recommended. Both calls run, so the labels are filled before the
			// choice below.
			bool bU=ShowUpgradeProgress();
			bool bT=ShowRecommandWp();
			// Outside zombie mode only the weapon half is used, and the panel closes when there is
			// no recommendation.
			if(GameR.modeManager.curMode!=GameMode.ZombieMode) {
				if(!bT) {
					CloseUT();
				}
				upgradeObj.SetActive(false);
			}
			else {
				if(!bU && !bT) {
					CloseUT();
				}
				if(!bU) {
					upgradeObj.SetActive(false);
				}
				else {
					upgradeObj.SetActive(true);
				}
			}

		}
		else {
			upgradeTjUI.SetActive(false);
		}
	}

	bool ShowUpgradeProgress() {
		bool result = true;
		// The labels below are filled even when the target is already reached; the result only
		// tells the caller to hide this half.
		if(PlayerRManager.player.level>=GameR.modeManager.zombieModeLevel) {
				result=false;
		}
		leftDefenseV.text=""+PlayerRManager.player.level;
		rightDefenseV.text=""+(PlayerRManager.player.level+1);
		int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		defenseSlider.value=PlayerRManager.player.levelUpgrade;
		needCoins.text=""+(int)(ncs*(1.0f-defenseSlider.value));
		nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1.0f-defenseSlider.value)));
		tjUpgradeTo.text=GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;

		return result;
	}

	int curTjWeapon=0;
	float wpScaleX,wpScaleY;
	public UILabel gunName;
	public UISprite gunSprite;
	public UILabel price;
	bool ShowRecommandWp() {
		bool result = true;
		curTjWeapon = WeaponRecommend.getRecommendWeaponIndex();
		// -1 from WeaponRecommend means there is nothing to recommend.
		if(curTjWeapon==-1) {
			tjObj.SetActive(false);
			result = false;
		}
		else {
			WeaponR curTjW=GameR.weaponManager.GetWeapon(curTjWeapon);
			gunName.text=curTjW.name;
			gunSprite.spriteName=curTjW.spriteName;
			gunName.transform.parent.gameObject.SetActive(true);
			
			gunSprite.width = (int)(wpScaleX*gunSprite.atlas.GetSprite(gunSprite.spriteName).width);
			gunSprite.height = (int)(wpScaleY*gunSprite.atlas.GetSprite(gunSprite.spriteName).height);
			
			// The coin price is written only when the weapon has no pay item name; otherwise the
			// label keeps its earlier text.
			if(GameR.weaponManager.getPayItemName((GUNS)curTjWeapon)==null) {
				price.text=curTjW.price+GameStringR.coins;
			}
		}
		return result;
	}

	public void CloseUT() {
		// When coming from level select in zombie mode, or from the map screen, closing starts
		// loading the round's scene behind the progress UI. The panel stays active while that
		// happens.
		if(GameR.modeManager.getCurMode()==GameMode.ZombieMode && (preState==GameState.LEVELSELECT)) {
			StartCoroutine(loadScene());
			ProgressUI.progressUIScript.ShowProgressUI();
		}
		else if(preState==GameState.MAP) {
			StartCoroutine(loadScene());
			ProgressUI.progressUIScript.ShowProgressUI();
		}
		else {
			GameR.SetGameState(preState);
			upgradeTjUI.SetActive(false);
		}
	}

	IEnumerator loadScene() {
		// For example, curMapIndex 2 loads the scene named map2.
		LScene="map"+GameR.mapManager.curMapIndex;
		Debug.Log(LScene);
				GameR.async = Application.LoadLevelAsync (LScene);
				// Activation is held back, so the scene loads in the background and this coroutine
				// waits until other code turns allowSceneActivation on through GameR.async.
				GameR.async.allowSceneActivation = false;
				yield return GameR.async;
	}

	public void UnlockWeaponCallback () {
		GameR.weaponManager.EquipeGun(curTjWeapon);

		WeaponR w = GameR.weaponManager.GetWeapon(curTjWeapon);
		ShowMessage.msg.showMsg(GameStringR.unlockSuccessGunAndEquiped.Replace("$",w.name));
		
		// The next recommendation is shown after equipping. When none is left, the progress is
		// saved and the panel closes.
		if(!ShowRecommandWp()) {
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
			CloseUT();
		}
	}
}
