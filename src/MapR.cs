using UnityEngine;
using System;

/// <summary>
/// One map: its details, spawn flags, scene object and saved unlock flag.
/// </summary>
public class MapR {
	public String name;
	public int index;
	public int price;
	public String spriteName;
	public int playerPosCount;
	public bool bActive;
	public bool[] posPlayerAtUp;
	public GameObject pref;

	public void setName(String n) {
		name = n;
	}

	public void setIndex(int i) {
		index = i;
	}

	public void setPrice(int p) {
		price = p;
	}

	public void setSpriteName(String sn) {
		spriteName = sn;
	}

	public void setPref(GameObject p) {
		pref = p;
	}

	String ActiveStr() {
		return "mapActive" + index;
	}

	public void setActive(bool b) {
		bActive = b;
		PreviewLabs.PlayerPrefs.SetInt(ActiveStr(), b ? 1 : 0);
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>
	/// Loads the saved unlock flag; the value set before is the default.
	/// </summary>
	public void initMap() {
		bActive = PreviewLabs.PlayerPrefs.GetInt(ActiveStr(), bActive ? 1 : 0) == 1;
	}
}
