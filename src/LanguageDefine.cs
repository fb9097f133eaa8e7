/*
 * Makes a clickable language option. A click turns its label red, sets the language through
 * LanguageControl.i, updates the selector label and plays the panel and cover tweens backwards. It
 * stores its label's starting colour so switchColorBack can restore it when another button becomes
 * active.
 */
using UnityEngine;
using UNWYYND;


public class LanguageDefine : MonoBehaviour {

	public localizedLanguages.languages selectLanguage;
	public bool current = false;
	
	Color storeNormalTextColor = new Color();
	// Use this for initialization
	void Start () {
		// Read in Start, so the colour restored later is the one the child label had at startup.
		storeNormalTextColor = transform.GetComponentInChildren<UILabel>().color;
		
		UIEventListener.Get(gameObject).onClick = languageSwitch;
	}
	
	public void switchColorBack()
	{
		transform.GetComponentInChildren<UILabel>().color = storeNormalTextColor;
	}
	public void switchColors()
	{
		
		// With no active button yet, this button is not recorded here;
		// LanguageControl.setButtonState records the match instead.
		if(LanguageControl.i.activeLanguageButton != null)
		{
			LanguageControl.i.activeLanguageButton.switchColorBack();
			LanguageControl.i.activeLanguageButton = this;
		}
		transform.GetComponentInChildren<UILabel>().color = Color.red;
	}
	
	void switchLanguageLabel()
	{
		FindObjectOfType<LanguageLabel>().GetComponent<UILabel>().text = Localization.language;
	}
	
	void languageSwitch(GameObject go)
	{
		switchColors();
		LanguageControl.i.setLanguageFromButton(selectLanguage);
		switchLanguageLabel();
		FindObjectOfType<LanguagePanel>().GetComponent<TweenPosition>().PlayReverse();
		FindObjectOfType<backCover>().GetComponent<TweenAlpha>().PlayReverse();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
