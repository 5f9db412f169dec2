using UnityEngine;

/// <summary>
/// Loading screen; lets the level held back in GameR.async appear once it has loaded.
/// </summary>
public class ProgressUI : MonoBehaviour {
	public static ProgressUI progressUIScript = null;
	public GameObject progressUI;

	void Start() {
		progressUIScript = this;
	}

	void Update() {
		if(GameR.async != null && !GameR.async.isDone && GameR.async.progress >= 0.9f) {
			GameR.async.allowSceneActivation = true;
		}
	}

	public void ShowProgressUI() {
		progressUI.SetActive(true);
	}
}
