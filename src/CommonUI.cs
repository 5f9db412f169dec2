/*
 * Keeps the shared coin label in step with the player's coins; Start publishes the instance as
 * commonUIScript.
 */
using UnityEngine;

public class CommonUI : MonoBehaviour {
	public static CommonUI commonUIScript = null;
	public UILabel coins;

	void Start() {
		commonUIScript = this;
	}

	public void UpdateCommon() {
		coins.text = "" + PlayerRManager.player.coins;
	}
}
