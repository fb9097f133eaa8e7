using UnityEngine;

/// <summary>
/// Marker on the label that shows the selected language's name.
/// </summary>
public class LanguageLabel : MonoBehaviour {

}
