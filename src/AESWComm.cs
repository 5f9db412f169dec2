using UnityEngine;
using System;

public class AESWComm : MonoBehaviour {
	public static AESWComm aeswComm = null;

	void Start() {
		aeswComm = this;
	}

	/// <summary>
	/// Shows this object's child of that name.
	/// </summary>
	public void ShowCommBtn(String btnName) {
		transform.FindChild(btnName).gameObject.SetActive(true);
	}
}
