using UnityEngine;
using System;

/// <summary>
/// On a popup's buttons: records which was clicked for the popup's response.
/// </summary>
public class BtnClick : MonoBehaviour {
	public static String btnname;

	void OnClick() {
		btnname = gameObject.name;
	}
}
