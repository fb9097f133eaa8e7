using UnityEngine;

/// <summary>
/// Marker for the lock overlay whose collider, button and label updateChapterLocks toggles.
/// </summary>
public class chapterLocker : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
