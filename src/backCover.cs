using UnityEngine;

/// <summary>
/// Marker on the cover behind the language panel, which LanguageDefine fades out with it.
/// </summary>
public class backCover : MonoBehaviour {

}
