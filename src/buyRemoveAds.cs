using UnityEngine;

/// <summary>
/// The remove-ads button. It hides itself once the "ads" flag is "no".
/// </summary>
public class buyRemoveAds : MonoBehaviour {

	void Start () {
		checkButtonStatus();
	}

	public void checkButtonStatus(){
		if(PlayerPrefs.GetString("ads")=="no"){
			gameObject.SetActive(false);
		}
	}
}
