// A small working replacement of Smart Localization's LanguageManager, which can't be had here.
// Each language's strings are key=value lines in Resources/Localization/Language.<language>.txt,
// shipped from src/ beside the build.
using System;
using System.Collections.Generic;
using System.IO;

public class LanguageManager {
	static LanguageManager instance;
	public string language = "en";
	public Action<LanguageManager> OnChangeLanguage;
	string loadedLanguage;
	Dictionary<string, string> texts;

	public static LanguageManager Instance {
		get {
			if (instance == null) instance = new LanguageManager();
			return instance;
		}
	}

	/// <summary>
	/// The value of key in the current language, or null when the key is null or missing.
	/// </summary>
	public string GetTextValue(string key) {
		if (loadedLanguage != language) {
			texts = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization", "Language." + language + ".txt"))) {
				string[] pair = line.Split('=', 2);
				if (pair.Length == 2) texts[pair[0]] = pair[1];
			}
			loadedLanguage = language;
		}
		string value;
		return key != null && texts.TryGetValue(key, out value) ? value : null;
	}
}
