using UnityEngine;

/// <summary>
/// The unlock-game button. It hides itself once the "fullgame" flag is "yes".
/// </summary>
public class UnlockGameButton : MonoBehaviour {

	void Start () {
		checkStatus();
	}

	public void checkStatus(){
		if(PlayerPrefs.GetString("fullgame")=="yes"){
			gameObject.SetActive(false);
		}
	}
}
