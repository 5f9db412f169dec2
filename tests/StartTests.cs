/*
 * Checks GameR's start-up: the package check, one-time creation of the managers, aim settings and
 * the guide counter surviving a restart through saved values, and coins added from text.
 */
using System;
using UnityEngine;
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void AwakeCreatesManagersOnceBehindPackageCheck() {
		GameObject games = Games();
		// The bundle identifier is still empty, so the check refuses and nothing is made.
		games.SendMessage("Awake");
		Assert.Null(GameR.gameManager);
		Assert.Null(GameR.mapManager);
		Assert.Null(PlayerRManager.player);

		Application.bundleIdentifier = GameR.packageName;
		games.SendMessage("Awake");
		GameManagerR gameManager = GameR.gameManager;
		MapManagerR mapManager = GameR.mapManager;
		PlayerR player = PlayerRManager.player;
		Assert.NotNull(gameManager);
		Assert.NotNull(mapManager);
		Assert.NotNull(GameR.weaponManager);
		Assert.NotNull(GameR.propManager);
		Assert.NotNull(GameR.modeManager);
		Assert.NotNull(player);
		Assert.Same(games.GetComponent<GameSoundResR>(), GameR.gameSoundRes);

		// A repeated Awake keeps the same instances.
		games.SendMessage("Awake");
		Assert.Same(gameManager, GameR.gameManager);
		Assert.Same(mapManager, GameR.mapManager);
		Assert.Same(player, PlayerRManager.player);
	}

	[Fact]
	public void AimSettingsAreSavedAndLoadedByTheNextStart() {
		GameObject games = StartBehindCheck();
		GameR.SetSensitivityValue(0.8f);
		GameR.SetSmoothSpeed(0.3f);

		// Clearing gameManager lets the next Awake run its set-up again and read the saved
		// settings.
		GameR.gameManager = null;
		games.SendMessage("Awake");
		Assert.Equal(0.8f, GameR.sensitivityValue);
		Assert.Equal(0.3f, GameR.smoothSpeed);
	}

	[Fact]
	public void CoinsFromTextAreAddedSavedAndShown() {
		GameObject games = StartBehindCheck();
		SceneUI();
		PlayerRManager.player.setCoins(100);
		Store.storeScript.coins.text = "100";

		games.SendMessage("AddCoins", "250");
		Assert.Equal(350, PlayerRManager.player.coins);
		// A fresh PlayerR reads 350 back, so the sum was saved.
		Assert.Equal(350, new PlayerR().coins);
		Assert.Equal("获得250 金币.", ShowMessage.msg.msgLabel.text);
		Assert.Equal("350", Store.storeScript.coins.text);

		// The store is refreshed in the first scene only.
		Application.loadedLevel = 1;
		games.SendMessage("AddCoins", "50");
		Assert.Equal(400, PlayerRManager.player.coins);
		Assert.Equal("350", Store.storeScript.coins.text);

		// The text does not parse; SendMessage passes the FormatException on unwrapped and coins
		// stay at 400.
		Assert.Throws<FormatException>(() => games.SendMessage("AddCoins", "abc"));
		Assert.Equal(400, PlayerRManager.player.coins);
	}

	[Fact]
	public void GuideCounterIsSavedUpToSeven() {
		StartBehindCheck();
		for(int i = 0; i < 10; i++) {
			GameR.gameManager.AddYDCount();
		}
		Assert.Equal(10, GameR.gameManager.ydcount);
		// The counter reaches 10 in memory, but a new manager loads 7, so at most 7 is saved.
		Assert.Equal(7, new GameManagerR().ydcount);
	}
}
