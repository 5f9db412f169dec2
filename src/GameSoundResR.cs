/*
 * Plays the UI sound effects through two AudioSources added in Start. A click on the first source
 * therefore does not cut off an equip, unlock, upgrade, back or bullet sound on the second. Every
 * method checks GameR.bSound first and does nothing while sound is off.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour {
	public AudioClip button;
	public AudioClip kehuanBtn;
	public AudioClip menuSound;
	public AudioClip upgrade;
	public AudioClip buyBullet;
	public AudioClip back;
	public AudioClip equip;
	public AudioClip unlock;
	public AudioClip upgrading;

	AudioSource commonAudio;
	AudioSource commonAudio2;

	public static GameSoundResR gameSoundRes=null;
	public static string d="Vk";
	void Start () {
		gameSoundRes=this;
		// Both sources are created here at runtime, so they stay null until Start has run.
		commonAudio = gameObject.AddComponent<AudioSource>();
		commonAudio.loop = false;
		commonAudio.playOnAwake = false;
		commonAudio.volume = 1.0f;
		commonAudio.rolloffMode = AudioRolloffMode.Linear;

		commonAudio2 = gameObject.AddComponent<AudioSource>();
		commonAudio2.loop = false;
		commonAudio2.playOnAwake = false;
		commonAudio2.volume = 1.0f;
		commonAudio2.rolloffMode = AudioRolloffMode.Linear;
	}

	void Update () {
	}

	public void ButtonClick() {
		if (GameR.bSound == false)
			return;
		commonAudio.clip = button;
		commonAudio.Play();
	}

	public void PlayButtonClick() {
		if (GameR.bSound == false)
			return;
		commonAudio.clip = kehuanBtn;
		commonAudio.Play();
	}

	public void PlayBack() {
		if (GameR.bSound == false) 
			return;
		commonAudio2.clip = back;
		commonAudio2.Play();
	}

	public void PlayEquip() {
		if (GameR.bSound == false) 
			return;
		commonAudio2.clip = equip;
		commonAudio2.Play();
	}
	
	public void PlayUnlock() {
		if (GameR.bSound == false) 
			return;
		commonAudio2.clip = unlock;
		commonAudio2.Play();
	}

	public void PlayUpgrading() {
		if (GameR.bSound == false)
			return;
	
		// The upgrading clip starts only when the first source is idle. The repeated calls from a
		// held upgrade button then let it play to the end instead of restarting on every step.
		if (!commonAudio.isPlaying) {
			commonAudio.clip = upgrading;
			commonAudio.Play();
	    }
	}

	public void PlayUpgrade() {
		if (GameR.bSound == false)
			return;
		commonAudio2.clip = upgrade;
		commonAudio2.Play();
		Debug.Log("PlayUpgrade");
	}
	
	public void PlayBuyBullet() {
		if (GameR.bSound == false)
			return;
		commonAudio2.clip = buyBullet;
		commonAudio2.Play();
	}

	void OnDestroy() {
		Debug.Log("GameSoundResR Destroy");
		// Clears the reference GameR.Awake found by tag, so code that reads it through GameR gets
		// null after this object is gone.
		GameR.gameSoundRes = null;
	}
}
