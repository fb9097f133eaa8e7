/*
 * Shows or hides the chapter buttons under this object according to the lock state saved in
 * PlayerPrefs. Start collects the startChapter children once and applies the state; IAPControl
 * calls updateStats again after a purchase changes it.
 */
using UnityEngine;

public class updateChapterLocks : MonoBehaviour {

	startChapter[] setButtons=new startChapter[]{};


	void Start () {

		setButtons=transform.GetComponentsInChildren<startChapter>();
		updateStats ();
	
	}

	public void updateStats(){
		foreach (startChapter level  in setButtons) {

			// Each button's object name is its PlayerPrefs key, for example chapter2; a value
			// other than locked or unlocked, including a missing key, leaves the button unchanged.
			if(PlayerPrefs.GetString(level.gameObject.name)=="locked"){
				level.transform.GetComponentInChildren<chapterLabel>().GetComponent<UILabel>().enabled=false;
				level.transform.GetComponentInChildren<chapterStat>().GetComponent<UILabel>().enabled=false;
				level.gameObject.GetComponent<UIButton>().enabled=false;
				
				level.transform.GetComponentInChildren<chapterLocker>().gameObject.GetComponent<BoxCollider2D>().enabled=true;
				level.transform.GetComponentInChildren<chapterLocker>().gameObject.GetComponent<UIButton>().enabled=true;
				level.transform.GetComponentInChildren<chapterLocker>().GetComponentInChildren<UILabel>().enabled=true;

			}
			else if(PlayerPrefs.GetString(level.gameObject.name)=="unlocked"){
				level.transform.GetComponentInChildren<chapterLabel>().GetComponent<UILabel>().enabled=true;
				level.transform.GetComponentInChildren<chapterStat>().GetComponent<UILabel>().enabled=true;
				level.gameObject.GetComponent<UIButton>().enabled=true;
				
				// Only the unlocked branch checks for a chapterLocker, so an unlocked chapter may
				// lack one while a locked chapter needs it.
				if(level.transform.GetComponentInChildren<chapterLocker>()!=null){
					level.transform.GetComponentInChildren<chapterLocker>().gameObject.GetComponent<BoxCollider2D>().enabled=false;
					level.transform.GetComponentInChildren<chapterLocker>().gameObject.GetComponent<UIButton>().enabled=false;
					level.transform.GetComponentInChildren<chapterLocker>().GetComponentInChildren<UILabel>().enabled=false;
				}
				
			}
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
