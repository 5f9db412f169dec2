using UnityEngine;

/// <summary>
/// Held in MapManagerR.gameRes; nothing in this code uses it.
/// </summary>
public class GameResR : MonoBehaviour {
}
