using UnityEngine;

/// <summary>
/// Marker on each chapter button. updateChapterLocks reads the button's GameObject name as its PlayerPrefs key, such as chapter2.
/// </summary>
public class startChapter : MonoBehaviour {

}
