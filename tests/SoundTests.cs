/*
 * Checks which of GameSoundResR's two private sources each sound plays on, that nothing plays with
 * sound off, that the upgrading tick is not restarted while it plays, and that destroying the
 * Games object clears GameR.gameSoundRes.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SoundTests : GameTest {
	static AudioClip Clip(String name) {
		AudioClip clip = new AudioClip();
		clip.name = name;
		// One second long, so a clip started at time t plays until t+1.
		clip.length = 1.0f;
		return clip;
	}

	static AudioSource Source(GameSoundResR sounds, String field) {
		// Reads a private source field by reflection; the name must match GameSoundResR's field.
		return (AudioSource)typeof(GameSoundResR).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sounds);
	}

	[Fact]
	public void SoundsPlayOnTheirSourceOnlyWhenSoundIsOn() {
		GameObject games = StartBehindCheck();
		GameSoundResR s = games.GetComponent<GameSoundResR>();
		s.button = Clip("button");
		s.kehuanBtn = Clip("kehuanBtn");
		s.back = Clip("back");
		s.equip = Clip("equip");
		s.unlock = Clip("unlock");
		s.upgrade = Clip("upgrade");
		s.buyBullet = Clip("buyBullet");
		s.upgrading = Clip("upgrading");
		AudioSource first = Source(s, "commonAudio");
		AudioSource second = Source(s, "commonAudio2");

		s.ButtonClick();
		s.PlayBack();
		Assert.Same(s.button, first.clip);
		Assert.Same(s.back, second.clip);
		Assert.True(first.isPlaying && second.isPlaying);
		s.PlayButtonClick();
		Assert.Same(s.kehuanBtn, first.clip);
		s.PlayEquip();
		Assert.Same(s.equip, second.clip);
		s.PlayUnlock();
		Assert.Same(s.unlock, second.clip);
		s.PlayUpgrade();
		Assert.Same(s.upgrade, second.clip);
		s.PlayBuyBullet();
		Assert.Same(s.buyBullet, second.clip);

		GameR.bSound = false;
		// By 10 every clip started at 0 has ended, so a playing source would mean a new play.
		Time.time = 10;
		foreach(Action play in new Action[] { s.ButtonClick, s.PlayButtonClick, s.PlayBack, s.PlayEquip, s.PlayUnlock,
			s.PlayUpgrading, s.PlayUpgrade, s.PlayBuyBullet }) {
			play();
		}
		Assert.False(first.isPlaying || second.isPlaying);

		// The upgrading tick is not restarted while it plays, and plays again once it has ended.
		GameR.bSound = true;
		s.PlayUpgrading();
		Assert.Same(s.upgrading, first.clip);
		// Still inside the clip started at 10, so this call is expected not to restart it.
		Time.time = 10.5f;
		s.PlayUpgrading();
		Time.time = 11.2f;
		// The clip ended at 11; a restart at 10.5 would have lasted to 11.5 and still be playing.
		Assert.False(first.isPlaying);
		s.PlayUpgrading();
		Assert.True(first.isPlaying);

		UnityEngine.Object.Destroy(games);
		// Destroy sends OnDestroy at once, which is expected to clear the static.
		Assert.Null(GameR.gameSoundRes);
	}
}
