/*
 * Shows or hides the play panel; Start publishes the instance as playUIScript, which the round
 * start reaches.
 */
using UnityEngine;

public class PlayUI : MonoBehaviour {
	public static PlayUI playUIScript = null;
	public GameObject playUI;

	void Start() {
		playUIScript = this;
	}

	public void ShowPlay(bool bShow) {
		playUI.SetActive(bShow);
	}
}
