/*
 * Replaces a label's text, or a sprite's name, with the value LanguageManager returns for it, both
 * at start and on each language change.
 */
using UnityEngine;
[AddComponentMenu("NGUI/UI/LocalizeWidget")]
[RequireComponent(typeof(UIWidget))]
public class LocalizeNGUI : MonoBehaviour {

	string key;
	string mLanguage;
	LanguageManager loc;
	
	
	void Start () {
		
		loc = LanguageManager.Instance;
		loc.OnChangeLanguage += Localize;
		Localize();
	}
	
	void OnEnable ()
	{
		// loc is null until Start has run, so this only catches language changes made while the
		// object was disabled.
		if (loc != null && mLanguage != loc.language)
			Localize();
	}
	
	
	 void Localize(LanguageManager thisLanguage = null)
	{
		UIWidget ui = GetComponent<UIWidget>();
		UILabel uilabel = ui as UILabel;
		UISprite uisprite= ui as UISprite;

        
        if (uilabel != null)
        {
            // The key is re-read from the label's current text on every call.
            key = uilabel.text;
        }
		
		
		string thisTextString = loc.GetTextValue(key);
		
		if ( string.IsNullOrEmpty(thisTextString) )thisTextString = "Missing String";

        if (uilabel != null) { 
            uilabel.text = thisTextString;
        }
        else if (uisprite != null)
        {
            uisprite.spriteName = thisTextString;
            uisprite.MakePixelPerfect();
        }
	
		mLanguage = loc.language;
	}
}
