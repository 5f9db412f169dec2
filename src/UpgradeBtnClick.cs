using UnityEngine;

/// <summary>
/// On the upgrade button: the popups tick while it is held.
/// </summary>
public class UpgradeBtnClick : MonoBehaviour {
	public static bool bUpgradeBtnPressed = false;

	void OnPress(bool isPressed) {
		bUpgradeBtnPressed = isPressed;
	}
}
