using UnityEngine;
using System;

/// <summary>
/// Package check: the game runs only in the player built under its own package name.
/// </summary>
public class GameManager {
	static String package;

	public static void SetPackage(String p) {
		package = p;
	}

	public static bool CheckPackage() {
		return package == Application.bundleIdentifier;
	}
}
