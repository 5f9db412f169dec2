/*
 * Message line: showMsg sets the label's text and makes it visible; Start publishes the instance
 * as msg.
 */
using UnityEngine;
using System;

public class ShowMessage : MonoBehaviour {
	public static ShowMessage msg = null;
	public UILabel msgLabel;

	void Start() {
		msg = this;
	}

	public void showMsg(String m) {
		msgLabel.text = m;
		msgLabel.gameObject.SetActive(true);
	}
}
