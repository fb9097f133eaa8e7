/*
 * Keeps one persistent instance that holds the active localization language and picks a bitmap
 * font for it, then applies that font to cached localized labels and highlights the matching
 * language button. Start sets the default font and then takes the language from the device's
 * system language. getLocalizedTextArray must run before setSystemFonts to have any labels or
 * buttons to update. notifyLanguageChange defers the font pass to the end of the frame, while
 * setLanguageFromButton applies it at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UNWYYND;

public class LanguageControl : MonoBehaviour {
	
	/// <summary>
	/// Set only by setLanguageFromButton; setToSystemLanguage changes Localization.language without
	/// updating this field.
	/// </summary>
	[HideInInspector]
	public localizedLanguages.languages currentLanguage;
	
	
	public UIFont russianFriendlyFont;
	public UIFont defaultFont;
	public UIFont asianFriendlyFont;
	[HideInInspector]
	public UIFont currentLanguageFont;
	
	[HideInInspector]
	public LanguageDefine activeLanguageButton;
	
	/// <summary>
	/// The instance that survived Awake; other scripts reach the controller through it.
	/// </summary>
	public static LanguageControl i;
	
	/// <summary>
	/// Starts empty so the font and button passes skip cleanly until getLocalizedTextArray fills
	/// these arrays.
	/// </summary>
	UILocalize[] localizedTextArray = new UILocalize[0];
	LanguageDefine[] languageButtonArray = new LanguageDefine[0];
	
	
	IEnumerator delayedLanguageCheck()
	{
		yield return new WaitForEndOfFrame();
		setSystemFonts();
	}
	
	/// <summary>
	/// The font must be chosen before switchToLanguageFriendlyFont, which copies
	/// currentLanguageFont onto every cached label.
	/// </summary>
	public void setSystemFonts()
	{
		setCurrentLanguageFont();
		switchToLanguageFriendlyFont();
		if(languageButtonArray.Length > 0)
		{
			setButtonState();
		}
		setLanguageSelectorLabel();
		
		
	}
	
	public void notifyLanguageChange()
	{
		StartCoroutine("delayedLanguageCheck");
	}
	
	void switchToLanguageFriendlyFont()
	{
		if(localizedTextArray.Length>0)
		{              
			foreach(UILocalize u in localizedTextArray)
			{
				// Each cached UILocalize needs a UILabel on the same object, otherwise
				// GetComponent returns null and this line throws.
				u.GetComponent<UILabel>().bitmapFont = currentLanguageFont;
			}
		}
	}
	
	/// <summary>
	/// Matches the language string against enum names, so "Japanese" picks asianFriendlyFont, or
	/// defaultFont when that field is unassigned.
	/// </summary>
	void setCurrentLanguageFont()
	{
		if(Localization.language == localizedLanguages.languages.Russian.ToString())
		{
			if(russianFriendlyFont != null)
			{
				currentLanguageFont = russianFriendlyFont;
				Debug.Log("Russia Font : OpenSans");
			}
			else
			{
				currentLanguageFont = defaultFont;
			}
		}
		
		else if(Localization.language == localizedLanguages.languages.Chinese.ToString() || Localization.language == localizedLanguages.languages.Japanese.ToString())
		{
			Debug.Log("here");
			if(asianFriendlyFont != null)
			{
				currentLanguageFont = asianFriendlyFont;
				Debug.Log("Asian Font : Noto");
			}
			else
			{
				currentLanguageFont = defaultFont;
			}
		}
		else
		{
			currentLanguageFont = defaultFont;
			Debug.Log("Normal Font : Lane");
		}
	}
	
	public void setToSystemLanguage()
	{
		Localization.language = Application.systemLanguage.ToString();
	}
	
	public void setLanguageSelectorLabel()
	{
		// The check lets scenes without a LanguageLabel skip the label update.
		if(FindObjectOfType<LanguageLabel>() != null)
		{
			FindObjectOfType<LanguageLabel>().GetComponent<UILabel>().text = Localization.language;	
		}
	}
	
	public void setLanguageFromButton(localizedLanguages.languages lang)
	{
		currentLanguage = lang;
		Localization.language = lang.ToString();
		setSystemFonts();
	}
	
	void setButtonState()
	{
		foreach(LanguageDefine l in languageButtonArray)
		{
			// Every button whose language name matches is highlighted in turn, and the last match
			// stays as activeLanguageButton.
			if(l.selectLanguage.ToString() == Localization.language)
			{
				activeLanguageButton = l;
				l.switchColors();
			}
		}
	}
	
	public void getLocalizedTextArray()
	{
		// Holds only the objects found at call time, so objects added later are not updated until
		// this runs again.
		localizedTextArray = FindObjectsOfType<UILocalize>();
		languageButtonArray = FindObjectsOfType<LanguageDefine>();
	}
	
	// Use this for initialization
	void Start () {
		// The default font is set before the language because setToSystemLanguage does not pick a
		// font itself.
		currentLanguageFont = defaultFont;
		setToSystemLanguage();
	}
	
	void Awake()
	{
		// The first instance is kept across scene loads, and any later copy destroys its own
		// GameObject.
		if(!i)
		{
			i = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
