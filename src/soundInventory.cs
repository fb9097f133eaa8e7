using UnityEngine;

/// <summary>
/// Plays the game's sound effects on this object's AudioSource.
/// </summary>
public class soundInventory : MonoBehaviour {

	public AudioClip swipeSound;

	public void playSwipeSound(){
		audio.PlayOneShot(swipeSound);
	}
}
