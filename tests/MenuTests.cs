/*
 * Checks the menu scripts: change buying and picking cars through PlayerPrefs, choose showing the
 * saved car, slider and music, the home2 pause menu, back on the credits, enable, LocalizedText,
 * the StartApp back key and analytics start-up. The constructor gives every test an EventSystem,
 * so focus can be read from currentSelectedGameObject.
 */
using System.Linq;
using SmartLocalization;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Screens;

public class MenuTests : Scene
{
	change shop;
	EventSystem events;

	public MenuTests() => events = Add<EventSystem>();

	/// <summary>
	/// Wires a change with 20 cars, only the first shown, each also set in its car1..car20 field,
	/// plus canvas2 hidden, six cv2 objects and nine labels. max is the highest index stepping may
	/// reach.
	/// </summary>
	void LayOutShop(int max = 19)
	{
		shop = Add<change>();
		shop.gods = Enumerable.Range(1, 20).Select(i => Object("car" + i)).ToArray();
		foreach (GameObject car in shop.gods.Skip(1))
			car.SetActive(false);
		for (int i = 1; i <= 20; i++)
			typeof(change).GetField("car" + i).SetValue(shop, shop.gods[i - 1]);
		(shop.virtualmoney, shop.canvas1, shop.canvas2, shop.yesback, shop.leftback) = (Object(), Object(), Object(), Object(), Object());
		shop.canvas2.SetActive(false);
		shop.cv2 = Enumerable.Range(0, 6).Select(i => Object()).ToArray();
		shop.ch = Many<Text>(9, "label");
		shop.totalmoney = Add<Text>();
		shop.max = max;
		Host.Frame(0.1f);
	}

	[Fact]
	public void TheShopBuysALockedCarAndSelectsIt()
	{
		PlayerPrefs.SetInt("money", 12500);
		LayOutShop();
		Assert.Equal(new[] { "Back", "Select", "Free", "DSK Pinacle M001", "Unlock this Car for", "Yes", "No", "Collect More", "to Unlock this Car." }, shop.ch.Select(t => t.text));
		Assert.Equal("12500", shop.totalmoney.text);
		shop.right();
		Host.Frame(0.1f);
		Assert.Equal(("DSK PRO M6", "10000"), (shop.ch[3].text, shop.ch[2].text));
		Assert.True(shop.virtualmoney.activeInHierarchy);
		shop.select();
		Assert.True(shop.canvas2.activeInHierarchy && !shop.canvas1.activeInHierarchy);
		Assert.Same(shop.yesback, events.currentSelectedGameObject);
		// Buying at 10000 leaves 2500 and sets fcar0, the flag of the second car, and the price
		// label then reads CAR OWNED.
		shop.yes();
		Host.Frame(0.1f);
		Assert.Equal((2500, 1, "2500", "CAR OWNED"), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("fcar0"), shop.totalmoney.text, shop.ch[2].text));
		Assert.True(shop.canvas1.activeInHierarchy && !shop.canvas2.activeInHierarchy);
		// Selecting an owned car saves its number in f1car1, loads Level Selection and sends one
		// analytics event keyed by the car's name.
		shop.select();
		Host.Frame(0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("f1car1"));
		Assert.Equal("Level Selection", Application.loadedLevelName);
		var (name, parameters) = Assert.Single(UnityAnalytics.events);
		Assert.Equal(("Cars Part 1", 1), (name, parameters["DSK PRO M6"]));
	}

	[Fact]
	public void SelectTakesCarOneAlwaysAndAnotherOnlyWithItsOwnFlag()
	{
		// Car 5's flag is fcar3, two below its number, as fcar0 is for car 2. With only fcar2 set,
		// car 5 is not saved; once fcar3 is set, it is.
		PlayerPrefs.SetInt("fcar2", 1);
		LayOutShop();
		shop.select();
		Assert.Equal(1, PlayerPrefs.GetInt("f1car1"));
		for (int i = 0; i < 4; i++)
			shop.right();
		shop.select();
		Assert.Equal(5, shop.carselection);
		Assert.Equal(1, PlayerPrefs.GetInt("f1car1"));
		shop.no();
		PlayerPrefs.SetInt("fcar3", 1);
		shop.select();
		Assert.Equal(5, PlayerPrefs.GetInt("f1car1"));
	}

	[Fact]
	public void ShortOfCoinsTheDialogAsksToCollectMoreAndComesBackAfterThreeSeconds()
	{
		// 9999 is one short of the price, so nothing is bought, and the last two cv2 objects
		// replace the first four.
		PlayerPrefs.SetInt("money", 9999);
		LayOutShop();
		shop.right();
		shop.select();
		shop.yes();
		Assert.Equal(9999, PlayerPrefs.GetInt("money"));
		Assert.Equal(0, PlayerPrefs.GetInt("fcar0"));
		Assert.Equal(new[] { false, false, false, false, true, true }, shop.cv2.Select(o => o.activeInHierarchy));
		// 29 frames must stay short of three seconds and two more must pass them, when the dialog
		// closes and focus goes to leftback.
		Frames(29);
		Assert.True(shop.canvas2.activeInHierarchy);
		Frames(2);
		Assert.Equal(new[] { true, true, true, true, false, false }, shop.cv2.Select(o => o.activeInHierarchy));
		Assert.True(shop.canvas1.activeInHierarchy && !shop.canvas2.activeInHierarchy);
		Assert.Same(shop.leftback, events.currentSelectedGameObject);
	}

	[Fact]
	public void SteppingStopsAtMaxAndAtTheFirstCar()
	{
		// With max 2, stepping stops at index 2, the third car, and left never goes below the
		// first.
		LayOutShop(max: 2);
		shop.left();
		Assert.True(shop.gods[0].activeInHierarchy);
		for (int i = 0; i < 4; i++)
			shop.right();
		Assert.Equal(new[] { false, false, true, false }, shop.gods.Take(4).Select(o => o.activeInHierarchy));
		for (int i = 0; i < 4; i++)
			shop.left();
		Assert.Equal(new[] { true, false, false }, shop.gods.Take(3).Select(o => o.activeInHierarchy));
	}

	[Fact]
	public void EscapeOrBackLeavesTheShopForSettings()
	{
		LayOutShop();
		Host.KeyDown(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.Equal("Settings", Application.loadedLevelName);
		LayOutShop();
		shop.bk();
		Host.OpenLevel("Shop");
		Host.Frame(0.1f);
		Assert.Equal("Settings", Application.loadedLevelName);
	}

	[Fact]
	public void TheLevelShowsExactlyTheChosenCar()
	{
		// 0 and 21 lie outside 1..20 and must change nothing, leaving only model5 hidden as laid
		// out. Any value in 1..20 must show that model alone.
		for (int chosen = 0; chosen <= 21; chosen++)
		{
			Host.Reset();
			PlayerPrefs.SetInt("f1car1", chosen);
			var targets = Enumerable.Range(1, 20).Select(i => Object("model" + i)).ToArray();
			targets[4].SetActive(false);
			GameObject level = Object("level");
			// The level stays inactive while the target fields are filled, and activating it is
			// what must apply the choice.
			level.SetActive(false);
			var choose = level.AddComponent<choose>();
			for (int i = 1; i <= 20; i++)
				typeof(choose).GetField("target" + i).SetValue(choose, targets[i - 1]);
			level.SetActive(true);
			var expected = Enumerable.Range(1, 20).Select(i => chosen is >= 1 and <= 20 ? i == chosen : i != 5);
			Assert.Equal(expected, targets.Select(t => t.activeInHierarchy));
		}
	}

	[Fact]
	public void TheMusicSliderSavesItsValueAndItsButtonsMuteAndUnmute()
	{
		PlayerPrefs.SetFloat("music", 0.4f);
		GameObject settings = Object("settings");
		settings.SetActive(false);
		var volume = settings.AddComponent<slider>();
		volume.musicslider = Add<Slider>();
		settings.SetActive(true);
		Host.Frame(0.1f);
		Assert.Equal(0.4f, volume.musicslider.value);
		volume.musicslider.value = 0.6f;
		Host.Frame(0.1f);
		// The first click mutes to 0, which is saved a frame later. The second is expected to
		// store 0.8, and music copies that to a new AudioSource.
		ClickAt(0.25f, 0.6f);
		Host.Frame(0.1f);
		Assert.Equal(0f, volume.musicslider.value);
		Host.Frame(0.1f);
		Assert.Equal(0f, PlayerPrefs.GetFloat("music"));
		ClickAt(0.25f, 0.6f);
		Host.Frame(0.1f);
		Host.Frame(0.1f);
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("music"));
		var player = Add<AudioSource>();
		player.gameObject.AddComponent<music>();
		Host.Frame(0.1f);
		Assert.Equal(0.8f, player.volume);
	}

	[Fact]
	public void ThePauseMenuGoesHomeWithAnAdOrRestartsTheLevel()
	{
		home2 pause = null;
		void LayOut()
		{
			pause = Add<home2>();
			pause.cn = Many<Text>(2, "label");
			// Starts paused; both restart and home are expected to set the time scale back to 1.
			Time.timeScale = 0;
			Host.Frame(0.1f);
		}
		Host.OpenLevel("Level 3");
		LayOut();
		Assert.Equal(("Main Menu", "Restart"), (pause.cn[0].text, pause.cn[1].text));
		Assert.True(StartApp.StartAppWrapper.AdLoaded);
		pause.restart();
		Host.Frame(0.1f);
		Assert.Equal(("Level 3", 1f), (Application.loadedLevelName, Time.timeScale));
		// The stub's implicit bool is false for destroyed objects, so restarting must remove the
		// pause menu.
		Assert.False(pause);
		LayOut();
		pause.home();
		Host.Frame(0.1f);
		Assert.Equal((1f, "CREDITS"), (Time.timeScale, Application.loadedLevelName));
		Assert.True(StartApp.StartAppWrapper.AdOnScreen);
	}

	[Theory]
	[InlineData("Amazon AFTB", true)]
	[InlineData("Amazon AFTM", true)]
	[InlineData("Amazon AFTS", false)]
	public void BackFromTheCreditsShowsTheMenuAndFocusesPlayOnlyOnTheTwoFireTvModels(string model, bool focused)
	{
		SystemInfo.deviceModel = model;
		var credits = Add<back>();
		(credits.cr, credits.mn, credits.play) = (Object("credits"), Object("menu"), Object("play"));
		credits.mn.SetActive(false);
		Host.KeyDown(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.True(!credits.cr.activeInHierarchy && credits.mn.activeInHierarchy);
		Assert.Equal(focused, events.currentSelectedGameObject == credits.play);
		credits.cr.SetActive(true);
		credits.bk();
		Assert.False(credits.cr.activeInHierarchy);
	}

	[Fact]
	public void TheScreenResetKeepsOnlyTheFirstScreenShown()
	{
		var reset = Add<enable>();
		(reset.screen1, reset.screen2, reset.screen3, reset.screen4, reset.screen5) = (Object(), Object(), Object(), Object(), Object());
		reset.screen1.SetActive(false);
		Host.Frame(0.1f);
		// screen3 is turned on after the first frame, and one more frame must leave only screen1
		// shown.
		reset.screen3.SetActive(true);
		Host.Frame(0.1f);
		Assert.Equal(new[] { true, false, false, false, false }, new[] { reset.screen1, reset.screen2, reset.screen3, reset.screen4, reset.screen5 }.Select(s => s.activeInHierarchy));
	}

	[Fact]
	public void LocalizedTextFollowsTheLanguageUntilItIsDestroyed()
	{
		var label = Add<LocalizedText>();
		label.localizedKey = "Game Over";
		Host.Frame(0.1f);
		Text text = label.GetComponent<Text>();
		Assert.Equal("Game Over", text.text);
		// The overwritten text shows that a language change rewrites it, and with "xx" the lookup
		// still returns Game Over.
		text.text = "stale";
		LanguageManager.Instance.ChangeLanguage("en");
		Assert.Equal("Game Over", text.text);
		LanguageManager.Instance.ChangeLanguage("xx");
		Assert.Equal("Game Over", LanguageManager.Instance.GetTextValue("Game Over"));
		// Once another level loads, a language change must leave the text alone.
		Application.LoadLevel("Menu");
		Host.Frame(0.1f);
		text.text = "stale";
		LanguageManager.Instance.ChangeLanguage("en");
		Assert.Equal("stale", text.text);
	}

	[Fact]
	public void TheBackKeyQuitsOnlyWhenNoAdIsOnScreen()
	{
		Add<StartAppBackPlugin>();
		Host.Frame(0.1f);
		Assert.True(StartApp.StartAppWrapper.AdLoaded);
		// With an ad on screen, the first Escape release only closes it; the second requests quit.
		StartApp.StartAppWrapper.showAd();
		Host.KeyUp(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.False(Host.QuitRequested);
		Assert.False(StartApp.StartAppWrapper.AdOnScreen);
		Host.KeyUp(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void AnalyticsStartsAtStart()
	{
		Add<UnityAnalyticsIntegration>();
		Host.Frame(0.1f);
		Assert.Equal("YOUR_UNITY_ANALYTICS_PROJECT_ID", UnityAnalytics.projectId);
	}
}
