using UnityEngine;

/// <summary>
/// Marker on the language panel, which LanguageDefine slides away once a language is picked.
/// </summary>
public class LanguagePanel : MonoBehaviour {

}
