/*
 * Checks the game's scripts from end to end. Each test builds the scene through Program.BuildScene
 * and drives it with Program.Run, which takes the same commands as the console host. Load resets
 * the saved prefs and the static mute flag before building. Output captures what the ads, sound
 * and store code print while commands run, and the small helpers read chapter, page and blip state
 * back from the scene. Each test then checks PlayerPrefs, component flags and the captured lines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Soomla.Store;
using Soomla.Store.Exg;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The tests share static state (PlayerPrefs, the scene), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	/// <summary>
	/// DeleteAll empties the in-memory prefs without touching the file; mute is reset by hand
	/// because the static flag survives a rebuild.
	/// </summary>
	static void Load() {
		PlayerPrefs.DeleteAll();
		saveDataTracker.mute = false;
		Program.BuildScene();
	}

	/// <summary>
	/// Captures console writes, Debug.Log lines included, while the commands run. Run must read
	/// every line, and the finally restores the console even when an assert fails.
	/// </summary>
	static string Output(params string[] lines) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			foreach (string line in lines) Assert.True(Program.Run(line), line);
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>
	/// Single fails unless exactly one chapter has the name; the scene makes one each of chapter1
	/// to chapter3.
	/// </summary>
	static startChapter Chapter(string name) {
		return Object.FindObjectsOfType<startChapter>().Single(c => c.name == name);
	}

	/// <summary>
	/// A chapter counts as open only when both its button and its title label are enabled, as the
	/// scene sets them for an unlocked chapter.
	/// </summary>
	static bool ShowsOpen(string name) {
		startChapter chapter = Chapter(name);
		return chapter.GetComponent<UIButton>().enabled && chapter.GetComponentInChildren<chapterLabel>().GetComponent<UILabel>().enabled;
	}

	static float[] PagesX() {
		return Object.FindObjectOfType<PageSwipe>().GetComponentsInChildren<UIWidget>().Select(w => w.transform.localPosition.x).ToArray();
	}

	static int[] BlipSizes() {
		return Object.FindObjectOfType<PageSwipe>().blips.transform.GetComponentsInChildren<UIWidget>().Select(w => w.width).ToArray();
	}

	[Fact]
	public void AchievementsMapGoogleIdsAndSeedCountersKeepingSavedOnes() {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("o", 7);
		// The saved o count survives the build, while x reads 0 and unwynd now exists, so the
		// counters are seeded only where absent.
		Program.BuildScene();
		Assert.Equal(24, AchievementHandler.currentPlatformKeys.Count);
		Assert.Equal("gpgs-rewynd350", AchievementHandler.currentPlatformKeys["rewynd350"]);
		Assert.Equal(0, PlayerPrefs.GetInt("x"));
		Assert.True(PlayerPrefs.HasKey("unwynd"));
		Assert.Equal(7, PlayerPrefs.GetInt("o"));
	}

	[Fact]
	public void AdsFlagIsWrittenOnceAndRoundsAlternateInterstitialAndBanners() {
		Load();
		Assert.Equal("yes", PlayerPrefs.GetString("ads"));
		// Only lines ending in shown are kept, and each line's second word names the ad kind.
		string[] shown = Output("round", "round", "round", "round").Split('\n').Where(l => l.EndsWith("shown")).ToArray();
		Assert.Equal(new string[] { "interstitial", "banner", "banner", "interstitial" }, shown.Select(l => l.Split(' ')[1]));

		PlayerPrefs.SetString("ads", "no");
		// With the flag already no, rounds print nothing and ads stay off.
		Assert.Equal("", Output("round", "round"));
		Assert.False(AdControl.i.adEnabled);

		PlayerPrefs.DeleteAll();
		// A review build writes no, and a later normal Start keeps that value because the flag is
		// written only once.
		AdControl.i.reviewBuild = true;
		AdControl.i.gameObject.SendMessage("Start");
		Assert.Equal("no", PlayerPrefs.GetString("ads"));
		AdControl.i.reviewBuild = false;
		AdControl.i.gameObject.SendMessage("Start");
		Assert.Equal("no", PlayerPrefs.GetString("ads"));
		Assert.False(AdControl.i.adEnabled);
	}

	[Fact]
	public void PurchasesAnswerUnpaidAndRaisedOnesUnlockTheirGoods() {
		Load();
		// The market answers unpaid, so ads stay on and chapter2 stays locked.
		Assert.Contains("not paid", Output("buy removeads", "buy set1", "buy set2", "buy game"));
		Assert.Equal("yes", PlayerPrefs.GetString("ads"));
		Assert.False(ShowsOpen("chapter2"));

		// Raising the event by hand acts as a paid purchase.
		StoreEvents.OnItemPurchased(DotAssets.REMOVE_AD, "");
		Assert.Equal("no", PlayerPrefs.GetString("ads"));
		Assert.False(AdControl.i.adEnabled);
		Assert.False(Object.FindObjectOfType<buyRemoveAds>().gameObject.activeSelf);
		Assert.True(Object.FindObjectOfType<UnlockGameButton>().gameObject.activeSelf);

		StoreEvents.OnItemPurchased(DotAssets.SET_1, "");
		Assert.True(ShowsOpen("chapter2"));
		Assert.False(ShowsOpen("chapter3"));
		StoreEvents.OnItemPurchased(DotAssets.SET_2, "");
		Assert.True(ShowsOpen("chapter3"));

		// A fresh build resets the prefs, so the full-game purchase starts from nothing bought.
		Load();
		StoreEvents.OnItemPurchased(DotAssets.GAME_FULL, "");
		Assert.True(ShowsOpen("chapter2") && ShowsOpen("chapter3"));
		Assert.False(AdControl.i.adEnabled);
		Assert.Equal("yes", PlayerPrefs.GetString("fullgame"));
		Assert.False(Object.FindObjectOfType<UnlockGameButton>().gameObject.activeSelf);
	}

	[Fact]
	public void LanguageButtonSetsLanguageFontHighlightAndClosesPanel() {
		// Application.systemLanguage takes the first word of "Russian (Russia)", so the build
		// picks Russian and its OpenSans font.
		CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
		Load();
		LanguageDefine[] buttons = Object.FindObjectsOfType<LanguageDefine>();
		LanguageDefine russian = buttons.Single(b => b.name == "Russian");
		Assert.Equal("Russian", Localization.language);
		Assert.Equal(Color.red, russian.GetComponentInChildren<UILabel>().color);
		Assert.All(Object.FindObjectsOfType<UILocalize>(), u => Assert.Equal("OpenSans", u.GetComponent<UILabel>().bitmapFont.name));

		// Picking Japanese switches every label to Noto, moves the highlight and names the
		// language in the selector. It also slides the panel back to its from position and fades
		// the cover to 0.
		Assert.True(Program.Run("lang Japanese"));
		Assert.Equal("Japanese", Localization.language);
		Assert.All(Object.FindObjectsOfType<UILocalize>(), u => Assert.Equal("Noto", u.GetComponent<UILabel>().bitmapFont.name));
		Assert.Equal(new string[] { "Japanese" }, buttons.Where(b => b.GetComponentInChildren<UILabel>().color == Color.red).Select(b => b.name));
		Assert.Equal("Japanese", Object.FindObjectOfType<LanguageLabel>().GetComponent<UILabel>().text);
		TweenPosition slide = Object.FindObjectOfType<LanguagePanel>().GetComponent<TweenPosition>();
		Assert.Equal(slide.from, slide.transform.localPosition);
		Assert.Equal(0f, Object.FindObjectOfType<backCover>().GetComponent<UIWidget>().alpha);

		Assert.True(Program.Run("lang English"));
		Assert.Equal("Lane", Object.FindObjectOfType<UILocalize>().GetComponent<UILabel>().bitmapFont.name);
	}

	[Fact]
	public void LocalizedLabelShowsTheKeysTextOrMissingString() {
		Load();
		Assert.Equal("How to play", Object.FindObjectOfType<LocalizeNGUI>().GetComponent<UILabel>().text);
		// The object is built after BuildScene, so its OnEnable and Start are sent by hand; a key
		// absent from the language file becomes Missing String.
		GameObject missing = new GameObject("Missing");
		missing.AddComponent<UILabel>().text = "no.such.key";
		missing.AddComponent<LocalizeNGUI>();
		missing.SendMessage("OnEnable");
		missing.SendMessage("Start");
		Assert.Equal("Missing String", missing.GetComponent<UILabel>().text);
	}

	[Fact]
	public void TutorialSwipesTurnPagesWithinBoundsAndCloseReturnsToFirst() {
		Load();
		// Neither drag turns a page: the first moves only 80, under the threshold of 100, and the
		// second moves 200 left but also 250 up.
		Output("drag 500 300 420 300", "drag 500 300 300 550");
		Assert.Equal(new float[] { 0f, 650f, 1300f }, PagesX());

		// A 200-unit left drag turns to the second page: every page shifts by -650, the large blip
		// moves to second place and the swipe sound plays.
		Assert.Contains("[sound] swipe", Output("drag 500 300 300 300"));
		Assert.Equal(new float[] { -650f, 0f, 1300f }, PagesX());
		Assert.Equal(new int[] { 10, 15, 10 }, BlipSizes());
		// A 300-unit right touch turns back to the first page.
		Output("touch 100 300 400 300");
		Assert.Equal(new float[] { 0f, 650f, 1300f }, PagesX());

		// Three left drags from the first page end on the last one, at x 0 with the large blip.
		Output("drag 500 300 300 300", "drag 500 300 300 300", "drag 500 300 300 300");
		Assert.Equal(new float[] { -650f, -650f, 0f }, PagesX());
		Assert.Equal(new int[] { 10, 10, 15 }, BlipSizes());
		Output("close");
		Assert.Equal(0f, PagesX()[0]);
		Assert.Equal(new int[] { 15, 10, 10 }, BlipSizes());
	}

	[Fact]
	public void SoundToggleMutesSwapsSpritesAndIsReappliedAtStart() {
		Load();
		soundToggle toggle = Object.FindObjectOfType<soundToggle>();
		Output("mute");
		Assert.True(toggle.soundObject.audio.mute && saveDataTracker.mute);
		Assert.False(toggle.GetComponent<UISprite>().enabled);
		Assert.True(toggle.offSprite.GetComponent<UISprite>().enabled);
		// A muted source prints no swipe sound.
		Assert.DoesNotContain("[sound]", Output("drag 500 300 300 300"));
		Output("unmute");
		Assert.False(toggle.soundObject.audio.mute || saveDataTracker.mute);
		Assert.True(toggle.GetComponent<UISprite>().enabled);
		Assert.False(toggle.offSprite.GetComponent<UISprite>().enabled);

		// The static flag outlives a rebuild, so the new toggle starts muted with its off icon
		// shown.
		saveDataTracker.mute = true;
		Program.BuildScene();
		toggle = Object.FindObjectOfType<soundToggle>();
		Assert.True(toggle.soundObject.audio.mute);
		Assert.True(toggle.offSprite.GetComponent<UISprite>().enabled);

		// The next scene's toggle starts with its on icon while the music source is still muted.
		toggle.GetComponent<UISprite>().enabled = true;
		toggle.offSprite.GetComponent<UISprite>().enabled = false;
		toggle.gameObject.SendMessage("Start");
		Assert.True(toggle.offSprite.GetComponent<UISprite>().enabled);
		Assert.False(toggle.GetComponent<UISprite>().enabled);
		Output("unmute");
		Assert.False(toggle.soundObject.audio.mute);
	}

	[Fact]
	public void ChapterLocksFollowSavedStateOrTheScene() {
		PlayerPrefs.DeleteAll();
		// Saved keys override the scene. chapter1, open in the scene, is saved locked; chapter2 is
		// saved unlocked; chapter3, with no key, keeps its locked default.
		PlayerPrefs.SetString("chapter1", "locked");
		PlayerPrefs.SetString("chapter2", "unlocked");
		Program.BuildScene();
		Assert.False(ShowsOpen("chapter1"));
		Assert.False(Chapter("chapter1").GetComponentInChildren<chapterStat>().GetComponent<UILabel>().enabled);
		chapterLocker overlay = Chapter("chapter1").GetComponentInChildren<chapterLocker>();
		Assert.True(overlay.GetComponent<BoxCollider2D>().enabled && overlay.GetComponent<UIButton>().enabled && overlay.GetComponentInChildren<UILabel>().enabled);

		Assert.True(ShowsOpen("chapter2"));
		overlay = Chapter("chapter2").GetComponentInChildren<chapterLocker>();
		Assert.False(overlay.GetComponent<BoxCollider2D>().enabled || overlay.GetComponentInChildren<UILabel>().enabled);
		Assert.False(ShowsOpen("chapter3"));
		Assert.True(Chapter("chapter3").GetComponentInChildren<chapterLocker>().GetComponent<BoxCollider2D>().enabled);
	}
}
