using UnityEngine;

/// <summary>
/// Holds the player's mute choice, which soundToggle reapplies when it starts.
/// </summary>
public class saveDataTracker : MonoBehaviour {

	public static bool mute;
}
