using UnityEngine;

/// <summary>
/// Marker that updateChapterLocks uses to find a chapter's stats label.
/// </summary>
public class chapterStat : MonoBehaviour {

}
