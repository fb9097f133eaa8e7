using UnityEngine;

/// <summary>
/// Marker that updateChapterLocks uses to find a chapter's title label.
/// </summary>
public class chapterLabel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
