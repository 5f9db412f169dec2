/*
 * Drives the defense-upgrade popup and the upgrade-or-unlock popup through scripted frames and
 * button presses, then checks coins, level, slider, labels, game state and the unlocked guns. Each
 * test first sets up the shared game scene with StartBehindCheck and SceneUI, then builds a popup
 * with one of the two factories, which wire every field before sending Start. Player,
 * weapon-manager and game-state values are static and shared, so each test sets the values it
 * depends on before it opens a popup. Frame advances the popup to a given time, and a held upgrade
 * button spends coins one tick at a time.
 */
using System;
using UnityEngine;
using Xunit;

public class UpgradeTests : GameTest {
	/// <summary>
	/// Builds a bare UpgradeUI with stand-alone labels, slider and tween so the assertions can read
	/// the popup's output directly.
	/// </summary>
	static UpgradeUI UpgradePopup() {
		UpgradeUI ui = Add<UpgradeUI>("UpgradeUI");
		ui.upgradeUI = new GameObject("UpgradePanel");
		ui.leftDefenseV = Add<UILabel>("LeftDefense");
		ui.rightDefenseV = Add<UILabel>("RightDefense");
		ui.needCoins = Add<UILabel>("NeedCoins");
		ui.nd = Add<UILabel>("Nd");
		ui.tjUpgradeTo = Add<UILabel>("TjUpgradeTo");
		ui.defenseSlider = Add<UISlider>("DefenseSlider");
		ui.ts = Add<TweenScale>("Tween");
		// Start is sent by hand only after every field is assigned, so Start finds the references
		// already set.
		ui.gameObject.SendMessage("Start");
		return ui;
	}

	static UpgradeTjUI TjPopup() {
		UpgradeTjUI ui = Add<UpgradeTjUI>("UpgradeTjUI");
		ui.upgradeTjUI = new GameObject("TjPanel");
		ui.tjObj = new GameObject("Tj");
		ui.upgradeObj = new GameObject("Upgrade");
		ui.leftDefenseV = Add<UILabel>("LeftDefense");
		ui.rightDefenseV = Add<UILabel>("RightDefense");
		ui.needCoins = Add<UILabel>("NeedCoins");
		ui.nd = Add<UILabel>("Nd");
		ui.tjUpgradeTo = Add<UILabel>("TjUpgradeTo");
		ui.defenseSlider = Add<UISlider>("DefenseSlider");
		ui.ts = Add<TweenScale>("Tween");
		ui.gunName = Add<UILabel>("GunName");
		// Putting the gun name under tjObj places the label in the hierarchy of the half that
		// holds the gun.
		ui.gunName.transform.parent = ui.tjObj.transform;
		ui.price = Add<UILabel>("Price");
		ui.gunSprite = Add<UISprite>("GunSprite");
		ui.gunSprite.width = 240;
		ui.gunSprite.height = 120;
		ui.gunSprite.atlas = Add<UIAtlas>("Atlas");
		String[] sprites = { "ak47", "hk23", "ak47_gold", "hk23_gold" };
		for(int i = 0; i < sprites.Length; i++) {
			// Blank placeholders for the atlas art.
			UISpriteData sprite = new UISpriteData();
			sprite.name = sprites[i];
			// Sizes grow with the index (40x20, 80x40, 120x60, 160x80), so no two entries share a
			// width.
			sprite.width = 40 * (i + 1);
			sprite.height = 20 * (i + 1);
			ui.gunSprite.atlas.spriteList.Add(sprite);
		}
		ui.gameObject.SendMessage("Start");
		return ui;
	}

	/// <summary>
	/// HK23, the gold AK and the gold HK23; the AK47 is always unlocked.
	/// </summary>
	static void SetUnlocked(bool hk23, bool akGold, bool hk23Gold) {
		// Only weapons 1 to 3 are set here, and weapon 0 is left as it is.
		GameR.weaponManager.GetWeapon(1).bUnlock = hk23;
		GameR.weaponManager.GetWeapon(2).bUnlock = akGold;
		GameR.weaponManager.GetWeapon(3).bUnlock = hk23Gold;
	}

	[Fact]
	public void UpgradePopupSpendsCoinsLevelsUpAndKeepsThePartialBar() {
		StartBehindCheck();
		SceneUI();
		UpgradeUI ui = UpgradePopup();
		PlayerR player = PlayerRManager.player;
		player.setLevel(4);
		player.setLevelUpgrade(0.5f);
		player.setCoins(1000);
		GameR.SetGameState(GameState.MAP);

		ui.ShowUpgrade(true);
		Assert.True(ui.upgradeUI.activeSelf);
		Assert.Equal(GameState.UPGRADEDEFENSE, GameR.gameState);
		Assert.Equal("4", ui.leftDefenseV.text);
		Assert.Equal("5", ui.rightDefenseV.text);
		// At level 4 the price shown is 2500, and the bar starts from the stored 0.5.
		Assert.Equal(0.5f, ui.defenseSlider.value);
		Assert.Equal("2500", ui.needCoins.text);

		PressUpgradeButton(true);
		Frame(ui, 1);
		// One tick at level 4 costs 100 coins and moves the bar from 0.5 to 0.56.
		Assert.Equal(900, player.coins);
		Assert.Equal(0.56, ui.defenseSlider.value, 3);
		Assert.Equal("900", CommonUI.commonUIScript.coins.text);
		// A second frame 0.005 later, and then a frame outside UPGRADEDEFENSE, spend nothing more.
		Frame(ui, 1.005f);
		Assert.Equal(900, player.coins);
		GameR.SetGameState(GameState.MENU);
		Frame(ui, 2);
		Assert.Equal(900, player.coins);

		// A tick that would leave no coins is refused.
		GameR.SetGameState(GameState.UPGRADEDEFENSE);
		player.setCoins(100);
		Frame(ui, 3);
		// With exactly 100 coins the 100-coin tick would leave zero, so the tick is refused and
		// the no-coins message is shown.
		Assert.Equal(100, player.coins);
		Assert.Equal(GameStringR.noCoins, ShowMessage.msg.msgLabel.text);

		// After a level-up the labels show the next level's price.
		player.setCoins(100000);
		// 0.96 plus one step of 0.06 reaches the full bar: level 4 becomes 5, 100 coins are spent
		// and the bar resets to 0.
		ui.defenseSlider.value = 0.96f;
		Frame(ui, 4);
		Assert.Equal(5, player.level);
		Assert.Equal(99900, player.coins);
		Assert.Equal(0.0f, ui.defenseSlider.value);
		Assert.Equal("6000", ui.needCoins.text);
		Assert.Equal("升级到 6 需要 6000 金币", ui.nd.text);
		Frame(ui, 5);
		// At level 5 a tick costs 120, so 99900 becomes 99780. Releasing the button stops any
		// further spending.
		Assert.Equal(99780, player.coins);
		PressUpgradeButton(false);
		Frame(ui, 6);
		Assert.Equal(99780, player.coins);

		Click("OK");
		ui.QUpgradeDefenseBtnResponse();
		// A fresh PlayerR reads back 0.06, so the partial bar is kept beyond the popup's own
		// slider.
		Assert.Equal(0.06, new PlayerR().levelUpgrade, 3);
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.True(AESWComm.aeswComm.transform.FindChild("3Nature").gameObject.activeSelf);
		Assert.False(ui.upgradeUI.activeSelf);
	}

	[Fact]
	public void TjPopupShowsBothHalvesAndOkLoadsTheMap() {
		StartBehindCheck();
		SceneUI();
		UpgradeTjUI ui = TjPopup();
		SetUnlocked(false, false, false);
		PlayerR player = PlayerRManager.player;
		ZombieQModeManager.curSelectLevel = 6;
		player.setLevel(4);
		player.setLevelUpgrade(0.0f);
		player.setCoins(1000);
		GameR.SetGameState(GameState.LEVELSELECT);

		ui.ShowUpgradeTj(true);
		Assert.Equal(GameState.UPGRADETJ, GameR.gameState);
		// With a level below the selected level 6 and HK23 still locked, both the upgrade half and
		// the gun half are shown.
		Assert.True(ui.upgradeTjUI.activeSelf && ui.upgradeObj.activeSelf && ui.tjObj.activeSelf);
		Assert.Equal(GameStringR.tjUpgradeTo + "6", ui.tjUpgradeTo.text);
		Assert.Equal("5000", ui.needCoins.text);
		Assert.Equal("HK23", ui.gunName.text);
		Assert.Equal("hk23", ui.gunSprite.spriteName);
		Assert.Equal(160, ui.gunSprite.width);
		Assert.Equal("5000金币", ui.price.text);

		PressUpgradeButton(true);
		ui.defenseSlider.value = 0.96f;
		Frame(ui, 1);
		Assert.Equal(5, player.level);
		Assert.Equal("6000", ui.needCoins.text);
		Frame(ui, 2);
		// The first tick at level 4 costs 100 and the next at level 5 costs 120, so 1000 falls to
		// 780.
		Assert.Equal(1000 - 100 - 120, player.coins);
		PressUpgradeButton(false);

		Click("OK");
		ui.UpgradeDefenseTjBtnResponse();
		Assert.Equal(0.06, player.levelUpgrade, 3);
		Assert.True(ProgressUI.progressUIScript.progressUI.activeSelf);
		// Pressing OK only shows the progress screen; map2 is loaded once that screen has been
		// advanced by a frame.
		Assert.Equal("test", Application.loadedLevelName);
		Frame(ProgressUI.progressUIScript, 3);
		Assert.Equal("map2", Application.loadedLevelName);
	}

	[Fact]
	public void TjPopupHidesWhatItHasNothingFor() {
		StartBehindCheck();
		SceneUI();
		UpgradeTjUI ui = TjPopup();
		SetUnlocked(false, false, false);
		ZombieQModeManager.curSelectLevel = 6;
		PlayerRManager.player.setLevel(4);

		// Outside zombie mode the upgrade half is hidden.
		GameR.modeManager.curMode = GameMode.GangsterMode;
		ui.ShowUpgradeTj(true);
		Assert.True(ui.upgradeTjUI.activeSelf && ui.tjObj.activeSelf);
		// In gangster mode only the gun half is shown, even though there is a level to buy.
		Assert.False(ui.upgradeObj.activeSelf);

		// Opened again in zombie mode with a level to buy, the upgrade half is back.
		GameR.modeManager.curMode = GameMode.ZombieMode;
		ui.ShowUpgradeTj(true);
		Assert.True(ui.upgradeObj.activeSelf);

		// With the level reached and every gun unlocked it closes at once and gives the state back.
		GameR.SetGameState(GameState.MENU);
		PlayerRManager.player.setLevel(6);
		SetUnlocked(true, true, true);
		ui.ShowUpgradeTj(true);
		// At level 6 with every gun unlocked nothing is shown, and the earlier MENU state stays in
		// place.
		Assert.False(ui.upgradeTjUI.activeSelf);
		Assert.Equal(GameState.MENU, GameR.gameState);
	}

	[Fact]
	public void UnlockButtonBuysTheRecommendedCoinGunAndEquipsIt() {
		StartBehindCheck();
		SceneUI();
		UpgradeTjUI ui = TjPopup();
		SetUnlocked(false, false, false);
		PlayerR player = PlayerRManager.player;
		player.setCoins(4000);
		ui.ShowUpgradeTj(true);

		Click("Unlock");
		ui.UpgradeDefenseTjBtnResponse();
		Assert.Equal(GameStringR.noCoins, ShowMessage.msg.msgLabel.text);
		// 4000 coins are below HK23's 5000 price, so nothing is spent and the gun stays locked.
		Assert.Equal(4000, player.coins);
		Assert.False(GameR.weaponManager.GetWeapon(1).bUnlock);

		player.setCoins(6000);
		ui.UpgradeDefenseTjBtnResponse();
		// 6000 minus the 5000 price leaves 1000, and a new PlayerR and WeaponManagerR both read
		// the purchase back.
		Assert.Equal(1000, new PlayerR().coins);
		Assert.True(new WeaponManagerR().GetWeapon(1).bUnlock);
		Assert.Equal(1, player.curSelectedMainGun);
		Assert.Same(GameR.weaponManager.GetWeapon(1), GameR.weaponManager.getCurSelectedGun());
		Assert.Equal("成功解锁 HK23,和装备", ShowMessage.msg.msgLabel.text);
		// After HK23 is bought, the gold AK becomes the recommended gun.
		Assert.Equal(GameStringR.LAKGold, ui.gunName.text);
		Assert.Equal("5000金币", ui.price.text);

		// The gold AK is a paid gun: no billing is in this code.
		ui.UpgradeDefenseTjBtnResponse();
		Assert.Equal(1000, player.coins);
		Assert.False(GameR.weaponManager.GetWeapon(2).bUnlock);

		// Unlocking the last locked gun leaves nothing to recommend: the popup closes, keeping the
		// partly filled bar.
		SetUnlocked(false, true, true);
		GameR.SetGameState(GameState.MENU);
		ui.ShowUpgradeTj(true);
		player.setCoins(6000);
		ui.defenseSlider.value = 0.3f;
		ui.UpgradeDefenseTjBtnResponse();
		Assert.False(ui.upgradeTjUI.activeSelf);
		Assert.Equal(GameState.MENU, GameR.gameState);
		// With no locked coin gun left, the popup closes and stores the slider's 0.3 as the
		// player's levelUpgrade.
		Assert.Equal(0.3, new PlayerR().levelUpgrade, 3);
	}
}
