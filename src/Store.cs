/*
 * Store coin label; UpdateStore copies the player's coins into it, so PlayerRManager.player must
 * be set first.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	public static Store storeScript = null;
	public UILabel coins;

	void Start() {
		storeScript = this;
	}

	public void UpdateStore() {
		coins.text = "" + PlayerRManager.player.coins;
	}
}
