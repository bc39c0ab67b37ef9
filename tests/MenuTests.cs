// The menu scene's jobs, played through the example host's menu as a player would.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Reads the static MenuScript.myScript on every use, so after Engine.LoadScene it gives
	/// whatever instance that static holds then, not one cached earlier.
	/// </summary>
	static MenuScript Menu => MenuScript.myScript;

	/// <summary>Waits out the menu's 0.7 s click guard, then presses the button.</summary>
	static void Click(string button)
	{
		// One second of play passes before each press. A non-null result from Host.Press fails the
		// test, so every Click also asserts that the press went through.
		Host.Run(1);
		Assert.Null(Host.Press(button));
	}


	/// <summary>A scene object that may be hidden, which GameObject.Find does not reach.</summary>
	static Transform LevelButton(int n) => Levelselection2019.Myscript.Levels[n - 1].transform;

	/// <summary>
	/// Reaches the level page the way a player does: MenuPlay opens the dino page, then
	/// ls_selection moves on from there, each step through Click so the guard is waited out.
	/// </summary>
	static void OpenLevelPage()
	{
		Click("MenuPlay");
		Click("ls_selection");
		Assert.True(Shown("LevelSelectionPage"));
	}

	[Fact]
	public void FirstStartWritesDefaultsAndLaterStartsKeepSavedValues()
	{
		// Play's constructor has deleted all preferences and started the host, so these are the
		// values a first start writes. Note that the theme and unlock entries start at 1, not 0.
		var ints = new Dictionary<string, int>
		{
			[MyGameprefs.GameMode] = 0, [MyGameprefs.GameTheme] = 1, [MyGameprefs.UnLckLevels1] = 1, [MyGameprefs.UnLckLevels2] = 1,
			[MyGameprefs.Coinns] = 0, [MyGameprefs.LeftHandControls] = 0, [MyGameprefs.ShowControls] = 0,
			[MyGameprefs.UnLckdLevels] = 1, [MyGameprefs.Unlockalldinos] = 1,
		};
		foreach (var pref in ints)
		{
			Assert.True(PlayerPrefs.HasKey(pref.Key), pref.Key);
			Assert.Equal(pref.Value, PlayerPrefs.GetInt(pref.Key));
		}
		// Ownership of each of the twenty dinos is saved as the string "false" or "true" under
		// dino1 to dino20, not as an int.
		for (int n = 1; n <= 20; n++) Assert.Equal("false", PlayerPrefs.GetString("dino" + n));

		// Seven is a value no default uses. If a second start rewrote defaults without first
		// checking for saved keys, these sevens and the three "true" dinos would be lost.
		foreach (var key in ints.Keys) PlayerPrefs.SetInt(key, 7);
		foreach (var n in new[] { 1, 5, 20 }) PlayerPrefs.SetString("dino" + n, "true");
		Host.Start();
		foreach (var key in ints.Keys) Assert.Equal(7, PlayerPrefs.GetInt(key));
		foreach (var n in new[] { 1, 5, 20 }) Assert.Equal("true", PlayerPrefs.GetString("dino" + n));
		// Every test ends by requiring that nothing was logged as an error along the way.
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MenuButtonsOpenTheirPagesAndIgnoreAQuickSecondClick()
	{
		Click("set_btn");
		Assert.True(Shown("SettingsPage"));
		Assert.False(Shown("MenuPage"));
		// This press comes right after Click's press, inside the 0.7 s guard, so it must be
		// ignored and the settings page must stay open.
		Assert.Null(Host.Press("Back_btn"));
		Assert.True(Shown("SettingsPage"));
		Click("Back_btn");
		Assert.True(Shown("MenuPage"));
		Assert.False(Shown("SettingsPage"));

		// Unlike the settings page, the upgrade page also swaps the menu background for its own
		// environment object.
		Click("charaselect");
		Assert.True(Shown("UpgradePage") && Shown("UpgradeEnvironment"));
		Assert.False(Shown("MenuPage") || Shown("MenuBg"));
		Click("Upg_BackBtn");
		Assert.True(Shown("MenuPage") && Shown("MenuBg"));
		Assert.False(Shown("UpgradePage") || Shown("UpgradeEnvironment"));

		Click("Store_btn");
		Assert.True(Shown("StorePage"));
		Assert.False(Shown("MenuPage"));

		var popup = Engine.Named("NoCashPop");
		// The popup is reactivated before each close, since closing hides it. The counter goes 1,
		// 2, then close % 3 = 0, so the third close brings popupcount back to zero.
		for (int close = 1; close <= 3; close++)
		{
			popup.SetActive(true);
			Click("CloseOBj");
			Assert.False(popup.activeSelf);
			Assert.Equal(close % 3, Menu.popupcount);
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DinoPagePagesThroughTheDinosAndPlaysTheShownOne()
	{
		// The dino keys count from zero, so dino18 is index 18, shown as "Dino 19".
		PlayerPrefs.SetString("dino18", "true");
		Click("MenuPlay");
		var page = UpgardePage.mee;
		for (int n = 0; n < 20; n++)
		{
			if (n > 0) Click("NextDino");
			// Index 0 counts as owned with no saved "true", and index 18 is owned through the
			// preference set above.
			bool owned = n == 0 || n == 18;
			Assert.Equal("Dino " + (n + 1), page.DinoName_txt.text);
			// The price is the index times 500. For example n = 3 shows "1500", and the first dino
			// shows "0".
			Assert.Equal("" + n * 500, page.DinoPrice_txt.text);
			Assert.Equal(owned, Shown("DinoPlay"));
			Assert.Equal(!owned, Shown("DinoBuy") && Shown("lockbtn"));
			// ClickButtons[0] steps back and is disabled only on the first dino; ClickButtons[1]
			// steps forward and is disabled only on the last, n = 19.
			Assert.Equal(n > 0, page.ClickButtons[0].interactable);
			Assert.Equal(n < 19, page.ClickButtons[1].interactable);
			// Exactly one dinosaur model is active, the one whose index matches the page.
			for (int d = 0; d < 20; d++) Assert.Equal(d == n, Menu.Dinosaurs[d].activeSelf);
		}
		Click("PrevDino");
		Assert.Equal("Dino 19", page.DinoName_txt.text);
		Assert.True(page.ClickButtons[1].interactable);

		Click("DinoPlay");
		// SelectedDino holds the zero-based index, so "Dino 19" is stored as 18.
		Assert.Equal(18, PlayerPrefs.GetInt(MyGameprefs.SelectedDino));
		Assert.True(Shown("LevelSelectionPage"));
		Assert.False(Shown("UpgradePage") || Shown("UpgradeEnvironment"));

		// Back on the dino page browsing starts over; the play button stores the first dino.
		Click("Back_btn");
		Assert.Equal("Dino 1", page.DinoName_txt.text);
		Click("PlayBtn");
		Assert.Equal(0, PlayerPrefs.GetInt(MyGameprefs.SelectedDino));
		Assert.True(Shown("LevelSelectionPage"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelPagesShowSixLevelsEach()
	{
		OpenLevelPage();
		var sets = new[] { "levelsset1", "levelsset2", "levelsset3" };
		// The argument is the zero-based set index. Set 1, for example, must show buttons labelled
		// "Level 7" to "Level 12", read from child 1 of each button. PrevLevel is hidden on the
		// first set and NextLevel on the last.
		void Check(int shown)
		{
			for (int s = 0; s < 3; s++) Assert.Equal(s == shown, Shown(sets[s]));
			for (int n = shown * 6 + 1; n <= shown * 6 + 6; n++) Assert.Equal("Level " + n, LevelButton(n).GetChild(1).GetComponent<Text>().text);
			Assert.Equal(shown > 0, Shown("PrevLevel"));
			Assert.Equal(shown < 2, Shown("NextLevel"));
		}
		Check(0);
		// The page arrows are pressed back to back without Click's wait, and each press must still
		// move the set.
		Assert.Null(Host.Press("NextLevel"));
		Check(1);
		Assert.Null(Host.Press("NextLevel"));
		Check(2);
		Assert.Null(Host.Press("PrevLevel"));
		Check(1);
		Assert.Null(Host.Press("PrevLevel"));
		Check(0);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelButtonStartsTheLevelWithItsMissions()
	{
		// Five unlocked levels leave level 3 open.
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 5);
		OpenLevelPage();
		var missions = Menu.Missions_level;
		var reward = Menu.Levelreward_txt;
		// PressLevel gets the same one-second wait that Click gives named buttons.
		Host.Run(1);
		Assert.Null(Host.PressLevel(3));
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameprefs.Current1Level));
		// There are four mission slots. Level 3 fills two, clears the other two and hides their
		// parents, and TotalTasksInlevels counts the filled slots.
		Assert.Equal(new[] { "Destroy 3 Oil Tankers", "Make 500 Damage", "", "" }, missions.Select(m => m.text));
		Assert.Equal(new[] { true, true, false, false }, missions.Select(m => m.transform.parent.gameObject.activeSelf));
		Assert.Equal(2, MenuScript.TotalTasksInlevels);
		Assert.Equal("Level Reward <color=#FF0000FF> 900</color> coins", reward.text);
		// A level start first loads the Loading scene, and one more frame later reaches GamePlay.
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Frame();
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StorePageShowsCoinsAndOnlyTheOffersStillForSale()
	{
		AdManager.LevelsUnlocked = 1;
		PlayerPrefs.SetInt(MyGameprefs.Coinns, 1234);
		Click("Store_btn");
		var store = Menu.Store_Ui.GetComponent<StorePage>();
		Assert.Equal("1234", store.CoinsTxt.text);
		// The dino offer begins 500 units to the left and must slide to x = 0 within two seconds.
		// The last argument compares to one decimal place.
		Assert.Equal(-500, store.UnlockDionsBtn.transform.position.x, 1);
		Host.Run(2);
		Assert.Equal(0, store.UnlockDionsBtn.transform.position.x, 1);
		Assert.False(store.NoadsBtn.activeSelf || store.UnlockLevelsBtn.activeSelf);
		Assert.True(store.UnlockDionsBtn.activeSelf && store.UnlockAllBtn.activeSelf);

		// This flag only takes effect when the store opens again, which is why the page is left
		// and reopened.
		AdManager.UpgradeUnlocked = 1;
		Click("Back_btn");
		Click("Store_btn");
		Assert.False(store.UnlockDionsBtn.activeSelf || store.UnlockAllBtn.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StoreHidesOffersForWhatIsAlreadyUnlocked()
	{
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 20);
		Click("Store_btn");
		var store = Store_Integer.mee;
		// The buy-everything offer has no field of its own here, so it is reached as the parent of
		// the fourth price text.
		GameObject levels = store.UnlockLevelsBtn, dinos = store.UnlockDinoBtn, all = store.price_txt[3].transform.parent.gameObject;
		Assert.False(levels.activeSelf);
		Assert.True(dinos.activeSelf && all.activeSelf);

		// Together with the first dino, which counts as owned already, these make dinos 1 to 10
		// owned.
		for (int n = 2; n <= 10; n++) PlayerPrefs.SetString("dino" + n, "true");
		// Reloading the scene makes the store read the preferences again. Store_Integer.mee then
		// points at the new instance, so the store is fetched a second time.
		Engine.LoadScene("Menu");
		Click("Store_btn");
		store = Store_Integer.mee;
		Assert.False(store.UnlockLevelsBtn.activeSelf || store.UnlockDinoBtn.activeSelf || store.price_txt[3].transform.parent.gameObject.activeSelf);
		Assert.True(store.price_txt[0].transform.parent.gameObject.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void WatchingAVideoAdds500Coins()
	{
		// 100 coins plus the 500 from the video gives 600, both in the preference and on the
		// menu's coin text.
		PlayerPrefs.SetInt(MyGameprefs.Coinns, 100);
		Click("Store_btn");
		Click("WatchVideo");
		Assert.Equal(600, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.Equal("600", Menupage.CoinsTxt.GetComponent<Text>().text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StoreAndSocialButtonsReachTheServices()
	{
		// A snapshot of all saved preferences: none of the four buttons may change any of them.
		string saved = Host.Prefs();
		foreach (var button in new[] { "lockbtn", "AchievementBtn", "LeaderboardBtn", "MoreGamesBtn" }) Click(button);
		Assert.Contains("Store stand-in: item 1 not bought (unpaid)", Engine.Log);
		Assert.Contains(Engine.Log, line => line.StartsWith("Achievements:"));
		Assert.Contains(Engine.Log, line => line.StartsWith("Leaderboards:"));
		Assert.Contains(Engine.Log, line => line.StartsWith("More games:"));
		Assert.Equal(saved, Host.Prefs());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void OneShotSignalsOpenTheirPageOnce()
	{
		// These preferences act as one-shot signals. The next frame opens the page and sets the
		// signal back to 0, so it cannot fire again.
		PlayerPrefs.SetInt(MyGameprefs.Unlockalldinoss, 1);
		Host.Frame();
		Assert.True(Shown("UpgradePage"));
		Assert.Equal(0, PlayerPrefs.GetInt(MyGameprefs.Unlockalldinoss));

		PlayerPrefs.SetInt(MyGameprefs.UnLckdLevelss, 1);
		Host.Frame();
		Assert.True(Shown("LevelSelectionPage"));
		Assert.Equal(0, PlayerPrefs.GetInt(MyGameprefs.UnLckdLevelss));

		// Back on a page a signal opened, with nothing on the back stack, returns to the menu.
		Host.Run(1);
		// Back_btn exists on several pages, so it is taken from this page's direct children and
		// its click is invoked directly.
		Engine.Named("LevelSelectionPage").transform.Cast<Transform>().First(t => t.name == "Back_btn").GetComponent<Button>().onClick.Invoke();
		Assert.False(Shown("LevelSelectionPage"));
		Assert.True(Shown("MenuPage"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SoundButtonTogglesTheVolume()
	{
		// Opening settings must override the 0.5 set here, giving full volume and "Sound on".
		AudioListener.volume = 0.5f;
		Click("set_btn");
		var text = GameObject.Find("SoundText").GetComponent<Text>();
		Assert.Equal("Sound on", text.text);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Null(Host.Press("SoundBtn"));
		Assert.Equal("Sound off", text.text);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Null(Host.Press("SoundBtn"));
		Assert.Equal("Sound on", text.text);
		Assert.Equal(1f, AudioListener.volume);

		// Muted, it stays muted when the menu loads again.
		Assert.Null(Host.Press("SoundBtn"));
		// After reloading, the muted state must survive and be shown again in settings.
		Engine.LoadScene("Menu");
		Click("set_btn");
		Assert.Equal("Sound off", GameObject.Find("SoundText").GetComponent<Text>().text);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void UpgradeListScrollsCoastsAndEasesBackInsideItsLimits()
	{
		var list = Upgrade_Scroll.myScript.DragableObj.transform;
		// A short drag leaves the list between 5 and 8 on release. It coasts at least 2 further
		// over two seconds, then moves less than 0.1 in the following second.
		Host.Drag(0, 60);
		float released = list.position.y;
		Assert.InRange(released, 5f, 8f);
		Host.Run(2);
		float coasted = list.position.y;
		Assert.InRange(coasted, released + 2, 19f);
		Host.Run(1);
		Assert.InRange(list.position.y - coasted, 0f, 0.1f);

		// A long drag may overshoot the upper limit, then the list eases back to 20 within three
		// seconds. The drag down settles at -20 the same way.
		Host.Drag(0, 300);
		Assert.True(list.position.y > 20.5f, "the drag runs past Maxlimit " + list.position.y);
		Host.Run(3);
		Assert.InRange(list.position.y, 20f, 20.1f);

		Host.Drag(0, -700);
		Host.Run(3);
		Assert.InRange(list.position.y, -20.1f, -20f);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>
	/// Its Update does nothing, so the test exercises only registration.
	/// </summary>
	class PadButton : AbstractButton
	{
		public override void Update() { }
	}

	[Fact]
	public void AbstractButtonIsRegisteredWhileEnabled()
	{
		var button = new PadButton();
		// Enabling registers the name with CrossPlatformInput, and Disable removes it again.
		button.Enable("MenuTestFire", true, new Rect(0, 0, 100, 100));
		Assert.True(CrossPlatformInput.ButtonExists("MenuTestFire"));
		button.Disable();
		Assert.False(CrossPlatformInput.ButtonExists("MenuTestFire"));
	}

	// Rules

	[Fact]
	public void PickingALevelAboveTheHighestUnlockedStartsTheHighest()
	{
		// With four levels unlocked, the second set holds only locked buttons, levels 7 to 12.
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 4);
		OpenLevelPage();
		Assert.Null(Host.Press("NextLevel"));
		Host.Run(1);
		// The locked button's own click, as a page drawn before a lower unlock count would send it.
		LevelButton(7).GetChild(2).GetComponent<Button>().onClick.Invoke();
		// The chosen level is capped at the highest unlocked, so level 7 starts level 4, with
		// level 4's missions and reward.
		Assert.Equal(4, PlayerPrefs.GetInt(MyGameprefs.Current1Level));
		Assert.Equal("Kill 3 Zebras", Menu.Missions_level[0].text);
		Assert.Equal("Level Reward <color=#FF0000FF> 1200</color> coins", Menu.Levelreward_txt.text);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(3)]
	[InlineData(8)]
	[InlineData(14)]
	public void LevelsAboveTheUnlockedCountAreLocked(int unlocked)
	{
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, unlocked);
		OpenLevelPage();
		for (int n = 1; n <= 18; n++)
		{
			// The page moves to the next set before levels 7 and 13, although LevelButton can
			// reach hidden buttons either way.
			if (n == 7 || n == 13) Assert.Null(Host.Press("NextLevel"));
			bool locked = n > unlocked;
			// Child 3 is the lock overlay and child 2 the clickable button. With 8 unlocked, for
			// example, levels 9 to 18 are locked.
			Assert.Equal(locked, LevelButton(n).GetChild(3).gameObject.activeSelf);
			Assert.Equal(!locked, LevelButton(n).GetChild(2).GetComponent<Button>().interactable);
		}
	}

	[Theory]
	[InlineData(500, true)]
	[InlineData(499, false)]
	public void BuyingADinoNeedsCoinsAtLeastItsPrice(int coins, bool bought)
	{
		PlayerPrefs.SetInt(MyGameprefs.Coinns, coins);
		Click("MenuPlay");
		// NextDino moves to index 1, price 1 × 500 = 500, saved under "dino1". So 500 coins buy it
		// exactly, and 499 leave coins and key unchanged and send the purchase to the store
		// instead.
		Click("NextDino");
		Click("DinoBuy");
		Assert.Equal(bought ? "true" : "false", PlayerPrefs.GetString("dino1"));
		Assert.Equal(bought ? 0 : coins, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.Equal(bought ? "0" : "" + coins, UpgardePage.mee.CoinsTxt.text);
		Assert.Equal(bought, Shown("DinoPlay"));
		Assert.Equal(!bought, Shown("DinoBuy"));
		Assert.Equal(!bought, Engine.Log.Contains("Store stand-in: item 2 not bought (unpaid)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BackReturnsToThePageOnTopOfTheStack()
	{
		// Opening the store from the dino page pushes that page onto lastPage_opened, so the first
		// Back pops it.
		Click("MenuPlay");
		Click("Store_btn");
		Assert.True(Shown("StorePage"));
		Assert.False(Shown("UpgradePage"));
		Click("Back_btn");
		Assert.True(Shown("UpgradePage"));
		Assert.False(Shown("StorePage") || Shown("MenuPage"));
		Click("Back_btn");
		Assert.True(Shown("MenuPage"));
		Assert.False(Shown("UpgradePage"));
		// Both Backs have popped their pages, leaving the stack empty.
		Assert.Empty(Menu.lastPage_opened);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StoreFromTheNoCashPopupHidesThePageBeneathAndBackReturnsThere()
	{
		// Leaving the dino page by Upg_BackBtn shows the menu while it stays on the stack's top.
		Click("MenuPlay");
		// Upg_BackBtn shows the menu without popping, so the dino page stays on the stack.
		Click("Upg_BackBtn");
		var popup = Engine.Named("NoCashPop");
		popup.SetActive(true);
		Host.Run(1);
		// The menu has a Store_btn too, so the popup's own (its first child) is pressed.
		popup.transform.GetChild(0).GetComponent<Button>().onClick.Invoke();
		// One extra frame lets the store open before the checks run.
		Host.Frame();
		Assert.True(Shown("StorePage"));
		Assert.False(Shown("NoCashPop") || Shown("MenuPage"));
		// Only the dino page is on the stack, which is why Back ends on the menu shown under the
		// popup.
		Assert.Single(Menu.lastPage_opened);
		Click("Back_btn");
		Assert.True(Shown("MenuPage"));
		Assert.False(Shown("StorePage"));
		Assert.Empty(Engine.Errors);
	}
}
