// The start: a short host that does the game engine's part. It builds the objects that the game's
// scenes hold, starts them, then turns each line of standard input into the player's input and
// prints what the player would see.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using UNWYYND;
using Object = UnityEngine.Object;

public static class Program {

	/// <summary>
	/// Main prints this in place of the status whenever Run can't read a line; every word is
	/// matched case-sensitively.
	/// </summary>
	const string usage = "input: drag X1 Y1 X2 Y2 | touch X1 Y1 X2 Y2 | close | lang English|Russian|Chinese|Japanese | mute | unmute | round | hideads | buy removeads|set1|set2|game";

	/// <summary>
	/// The GameObject constructor registers the object as live. Setting the parent adds its
	/// Transform to the parent's children, which GetComponentsInChildren walks. A null parent
	/// leaves a root object.
	/// </summary>
	static GameObject Add(string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Each GameObject gets one Transform in its constructor, so listing Transforms reaches each
	/// live object once. The list is taken before any message is sent, so objects created during
	/// the pass aren't reached. The implicit bool check skips objects destroyed earlier in the same
	/// pass.
	/// </summary>
	static void SendToAll(string message) {
		foreach (GameObject go in Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)) {
			if (go) go.SendMessage(message);
		}
	}

	/// <summary>
	/// Destroys the previous objects, builds the scene, sends Awake, OnEnable then Start to every object,
	/// and lets the language control collect its labels and buttons as the game's menu does.
	/// </summary>
	public static void BuildScene() {
		// Clears the whole previous scene so BuildScene can run again, as the tests do. Destroying
		// a parent also destroys its children, which the loop then destroys a second time with no
		// further effect.
		foreach (Transform t in Object.FindObjectsOfType<Transform>()) Object.Destroy(t.gameObject);
		// The purchase event is a static delegate that outlives destroyed objects; clearing it
		// keeps handlers added by a previous build from running again.
		StoreEvents.OnItemPurchased = null;
		// The ad and achievement ids filled in below are the Android and Google ones, so the
		// platform is set to match before any script starts.
		Application.platform = RuntimePlatform.Android;

		AdControl ads = Add("AdControl").AddComponent<AdControl>();
		ads.bannerID_android = "banner-android";
		ads.interstitialID_android = "interstitial-android";
		Add("IAPControl").AddComponent<IAPControl>();
		AchievementHandler achievements = Add("AchievementHandler").AddComponent<AchievementHandler>();
		// Gives each public field named google_ plus a key the value gpgs- plus that key. For
		// example, google_rewynd350 becomes gpgs-rewynd350, since Substring(7) drops the seven
		// letters of google_.
		foreach (FieldInfo f in typeof(AchievementHandler).GetFields().Where(f => f.Name.StartsWith("google_"))) {
			f.SetValue(achievements, "gpgs-" + f.Name.Substring(7));
		}
		LanguageControl language = Add("LanguageControl").AddComponent<LanguageControl>();
		// AddComponent names a component after its object, so these fonts are called Lane,
		// OpenSans and Noto, the names Status and the tests read.
		language.defaultFont = Add("Lane").AddComponent<UIFont>();
		language.russianFriendlyFont = Add("OpenSans").AddComponent<UIFont>();
		language.asianFriendlyFont = Add("Noto").AddComponent<UIFont>();

		GameObject panel = Add("LanguagePanel");
		panel.AddComponent<LanguagePanel>();
		TweenPosition slide = panel.AddComponent<TweenPosition>();
		// from is the off-screen rest position that PlayReverse returns to; Status calls the panel
		// open only while it sits at to.
		slide.from = new Vector3(0f, -1000f);
		GameObject cover = Add("backCover");
		cover.AddComponent<backCover>();
		cover.AddComponent<UIWidget>();
		// The cover's from stays at its default 0, so reversing the fade leaves the cover at alpha
		// 0.
		cover.AddComponent<TweenAlpha>().to = 1f;
		Add("LanguageLabel").AddComponent<LanguageLabel>().gameObject.AddComponent<UILabel>();
		// Builds one button per language under the panel, named after that language. Run's lang
		// command finds the button by selectLanguage, and Status lists it as highlighted while its
		// child label is red.
		foreach (localizedLanguages.languages lang in Enum.GetValues(typeof(localizedLanguages.languages))) {
			GameObject button = Add(lang.ToString(), panel);
			button.AddComponent<LanguageDefine>().selectLanguage = lang;
			GameObject label = Add("Label", button);
			label.AddComponent<UILabel>().text = lang.ToString();
			label.AddComponent<UILocalize>();
		}

		GameObject chapters = Add("Chapters");
		chapters.AddComponent<updateChapterLocks>();
		// Only chapter1 starts open. For chapters 2 and 3, the button and both labels are disabled
		// and the lock overlay's collider, button and label are enabled; chapter1 gets the
		// reverse. Saved chapter keys can override this, as the tests show.
		for (int n = 1; n <= 3; n++) {
			bool locked = n > 1;
			GameObject button = Add("chapter" + n, chapters);
			button.AddComponent<startChapter>();
			button.AddComponent<UIButton>().enabled = !locked;
			GameObject title = Add("Title", button);
			title.AddComponent<UILabel>().enabled = !locked;
			title.AddComponent<chapterLabel>();
			GameObject stat = Add("Stat", button);
			stat.AddComponent<UILabel>().enabled = !locked;
			stat.AddComponent<chapterStat>();
			GameObject overlay = Add("Lock", button);
			overlay.AddComponent<chapterLocker>();
			overlay.AddComponent<BoxCollider2D>().enabled = locked;
			overlay.AddComponent<UIButton>().enabled = locked;
			Add("LockLabel", overlay).AddComponent<UILabel>().enabled = locked;
		}
		Add("RemoveAdsButton").AddComponent<buyRemoveAds>();
		Add("UnlockGameButton").AddComponent<UnlockGameButton>();

		GameObject sound = Add("Sound");
		sound.AddComponent<AudioSource>();
		soundInventory inventory = sound.AddComponent<soundInventory>();
		inventory.swipeSound = new AudioClip { name = "swipe" };
		GameObject toggle = Add("SoundToggle");
		toggle.AddComponent<UISprite>().spriteName = "sound_on";
		soundToggle toggler = toggle.AddComponent<soundToggle>();
		toggler.soundObject = sound;
		toggler.offSprite = Add("SoundOff");
		toggler.offSprite.AddComponent<UISprite>().enabled = false;

		GameObject pages = Add("Tutorial");
		PageSwipe pageSwipe = pages.AddComponent<PageSwipe>();
		pageSwipe.blips = Add("Blips");
		// Pages sit 650 apart, at x 0, 650 and 1300. Page 0's blip is 15 wide and opaque, the
		// others are 10 wide at half alpha, so the large blip marks the current page.
		for (int n = 0; n < 3; n++) {
			GameObject page = Add("Page" + n, pages);
			page.transform.localPosition = new Vector3(650f * n, 0f);
			page.AddComponent<UIWidget>().width = 600;
			UIWidget blip = Add("Blip" + n, pageSwipe.blips).AddComponent<UIWidget>();
			blip.width = blip.height = n == 0 ? 15 : 10;
			blip.alpha = n == 0 ? 1f : 0.5f;
		}
		SwipeDirections swipe = Add("SwipeDirections").AddComponent<SwipeDirections>();
		swipe.Mouse = swipe.Touch = true;
		// Measured in the same units as the positions Run passes in; the tests show an 80-unit
		// drag turning no page and a 200-unit drag turning one.
		swipe.swipeThreshhold = 100f;
		swipe.pageSwipeObject = pages;
		swipe.soundBox = inventory;

		GameObject heading = Add("Heading");
		heading.AddComponent<UILabel>().text = "tutorial.title";
		heading.AddComponent<LocalizeNGUI>();

		// Each message reaches every object before the next message starts, so every Awake runs
		// before any OnEnable, and every OnEnable before any Start.
		SendToAll("Awake");
		SendToAll("OnEnable");
		SendToAll("Start");
		LanguageControl.i.getLocalizedTextArray();
		LanguageControl.i.notifyLanguageChange();
	}

	/// <summary>
	/// One frame: the mouse button or the first finger goes down or up at (x, y), and every object
	/// runs Update.
	/// </summary>
	static void Frame(bool mouse, TouchPhase phase, float x, float y) {
		if (mouse) {
			// Began sets only the down flag and Ended only the up flag, so one gesture takes two
			// frames.
			Input.mouseButtonDown = phase == TouchPhase.Began;
			Input.mouseButtonUp = phase == TouchPhase.Ended;
			Input.mousePosition = new Vector3(x, y);
		} else {
			Input.touches = new Touch[] { new Touch { position = new Vector2(x, y), phase = phase } };
		}
		SendToAll("Update");
		// Input is static, so the press is cleared after Update; otherwise a later Update would
		// see it again.
		Input.mouseButtonDown = Input.mouseButtonUp = false;
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// Runs one line of the player's input; false when the line can't be read.
	/// </summary>
	public static bool Run(string line) {
		// RemoveEmptyEntries drops runs of spaces, and the switch below joins the words with
		// single spaces, so "buy   set1" still matches "buy set1".
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] at = new float[4];
		// True only for exactly five words whose last four parse as floats with a dot decimal in
		// any culture. For "drag 500 300 420 300", at becomes 500, 300, 420, 300.
		bool points = word.Length == 5 && Enumerable.Range(0, 4).All(n => float.TryParse(word[n + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out at[n]));
		switch (string.Join(" ", word)) {
			case "close": Object.FindObjectOfType<PageSwipe>().resetPages(); break;
			case "mute": Object.FindObjectOfType<soundToggle>().turnOff(); break;
			case "unmute": Object.FindObjectOfType<soundToggle>().turnOn(); break;
			// The three calls run in this order for each round; the tests show four rounds showing
			// an interstitial, two banners, then an interstitial.
			case "round": AdControl.i.setAds(); AdControl.i.showAds(); AdControl.i.updateAdIndex(); break;
			case "hideads": AdControl.i.hideAds(); break;
			case "buy removeads": IAPControl.i.removeAds(); break;
			case "buy set1": IAPControl.i.buySET1(); break;
			case "buy set2": IAPControl.i.buySET2(); break;
			case "buy game": IAPControl.i.buyGAME(); break;
			default:
				// drag drives the mouse and touch drives the first finger: one frame presses at
				// (X1, Y1), the next releases at (X2, Y2).
				if (points && (word[0] == "drag" || word[0] == "touch")) {
					Frame(word[0] == "drag", TouchPhase.Began, at[0], at[1]);
					Frame(word[0] == "drag", TouchPhase.Ended, at[2], at[3]);
				} else if (word.Length == 2 && word[0] == "lang" && Enum.IsDefined(typeof(localizedLanguages.languages), word[1])) {
					// Sends OnClick to the matching button's object as a click would, calling it
					// on every component there that has the method.
					Object.FindObjectsOfType<LanguageDefine>().First(l => l.selectLanguage.ToString() == word[1]).gameObject.SendMessage("OnClick");
				} else {
					return false;
				}
				break;
		}
		return true;
	}

	/// <summary>
	/// Reads everything back from the scene on each call. The font names are de-duplicated, so one
	/// name shows while all labels share a font. When no label is red, the highlight reads none.
	/// </summary>
	static string Status() {
		PageSwipe pages = Object.FindObjectOfType<PageSwipe>();
		GameObject panel = Object.FindObjectOfType<LanguagePanel>().gameObject;
		soundToggle toggle = Object.FindObjectOfType<soundToggle>();
		return "  tutorial: pages x " + string.Join(" ", pages.GetComponentsInChildren<UIWidget>().Select(w => w.transform.localPosition.x))
			+ ", blips " + string.Join(" ", pages.blips.transform.GetComponentsInChildren<UIWidget>().Select(w => w.width))
			+ "\n  language: " + Localization.language
			+ ", font " + string.Join("/", Object.FindObjectsOfType<UILocalize>().Select(u => u.GetComponent<UILabel>().bitmapFont.name).Distinct())
			+ ", highlighted " + string.Join("/", Object.FindObjectsOfType<LanguageDefine>().Where(l => l.GetComponentInChildren<UILabel>().color == Color.red).Select(l => l.name).DefaultIfEmpty("none"))
			+ ", selector " + Object.FindObjectOfType<LanguageLabel>().GetComponent<UILabel>().text
			+ ", panel " + (panel.transform.localPosition == panel.GetComponent<TweenPosition>().to ? "open" : "closed")
			+ "\n  sound: " + (toggle.soundObject.audio.mute ? "muted" : "on") + ", icon " + (toggle.GetComponent<UISprite>().enabled ? "on" : "off")
			+ "\n  ads: flag " + PlayerPrefs.GetString("ads") + ", " + (AdControl.i.adEnabled ? "on" : "off")
			+ "\n  chapters: " + string.Join(", ", Object.FindObjectsOfType<startChapter>().Select(c => c.name + (c.GetComponent<UIButton>().enabled ? " open" : " locked")))
			+ "\n  store buttons: remove-ads " + (Object.FindObjectOfType<buyRemoveAds>().gameObject.activeSelf ? "shown" : "hidden")
			+ ", unlock-game " + (Object.FindObjectOfType<UnlockGameButton>().gameObject.activeSelf ? "shown" : "hidden");
	}

	public static void Main() {
		BuildScene();
		Console.WriteLine("achievements: " + AchievementHandler.currentPlatformKeys.Count + " Google ids (" + string.Join(", ", AchievementHandler.currentPlatformKeys.Values) + ")");
		Console.WriteLine("counters: " + string.Join(", ", new string[] { "x", "o", "rewynd", "unwynd" }.Select(k => k + "=" + PlayerPrefs.GetInt(k))));
		Console.WriteLine("ads flag: " + PlayerPrefs.GetString("ads"));
		Console.WriteLine("heading: " + Object.FindObjectOfType<LocalizeNGUI>().GetComponent<UILabel>().text);
		Console.WriteLine(Status());
		string line;
		// Reads until standard input ends.
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine(Run(line) ? Status() : usage);
		}
	}
}
