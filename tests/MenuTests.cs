// Level 0, the menu: each job, and the shop's and the high-score client's rules.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests run one at a time because every Game shares the game's statics and GUI.LastFrame; each
/// Game puts those statics back to the values first seen and writes its own prefs file, so no test
/// sees another's state.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// With a saved name, the menu opens past the login screen, on screen 1, as the title tests
	/// assert.
	/// </summary>
	static readonly (string, object) Alice = ("PLNM", "Alice");

	/// <summary>
	/// Menu&lt;T&gt; reads instance fields, such as the scroll position and the purchase result,
	/// off the components on the MenuManager object.
	/// </summary>
	static T Menu<T>() where T : Component { return GameObject.Find("MenuManager").GetComponent<T>(); }

	[Fact]
	public void Login_refuses_an_empty_name_then_keeps_an_accepted_one()
	{
		// With no saved settings the name is empty, so the login screen, 0, is what shows.
		using (var g = new Game())
		{
			Assert.Equal(0, MNGRGUI.CurrentScreen);
			// A login with the empty name must leave the screen at 0 and the login button still
			// drawn.
			g.Click("login");
			Assert.Equal(0, MNGRGUI.CurrentScreen);
			Assert.NotNull(g.Find("Button", "login"));
			g.Run("type Alice");
			g.Click("login");
			Assert.Equal(1, MNGRGUI.CurrentScreen);
			Assert.Equal("Alice", PlayerPrefs.GetString("PLNM"));
			Assert.Equal("ZZZ_title screen_Baseplate", g.Find("Texture", "ZZZ_title screen_Baseplate").Name);
		}
	}

	[Fact]
	public void Title_buttons_escape_and_sound_toggle()
	{
		using (var g = new Game(Alice))
		{
			Assert.Equal(1, MNGRGUI.CurrentScreen);
			g.Click("howtoplaybutton");
			Assert.Equal(3, MNGRGUI.CurrentScreen);
			g.Click("Backbutton");
			Assert.Equal(1, MNGRGUI.CurrentScreen);
			g.Click("scorebutton");
			Assert.Equal(4, MNGRGUI.CurrentScreen);
			// Escape on the scores screen goes back to the title; Escape_on_the_title_quits covers
			// escape on the title itself.
			g.Run("press escape");
			Assert.Equal(1, MNGRGUI.CurrentScreen);
			g.Click("shopbutton");
			Assert.Equal(2, MNGRGUI.CurrentScreen);
			g.Click("Backbutton");
			Assert.Equal(1, MNGRGUI.CurrentScreen);
			// The sound toggle sets the listener's volume to 0, then back to 1; FreshStatics
			// starts every game at 1, so the first click must mute.
			g.Click("Toggle", "soundonoffstyle");
			Assert.Equal(0f, AudioListener.volume);
			g.Click("Toggle", "soundonoffstyle");
			Assert.Equal(1f, AudioListener.volume);
			g.Click("playButton");
			Assert.Equal(1, Application.loadedLevel);
		}
	}

	[Fact]
	public void Escape_on_the_title_quits()
	{
		using (var g = new Game(Alice))
		{
			g.Run("press escape");
			Assert.True(g.Host.Quit);
		}
	}

	[Fact]
	public void High_scores_come_from_the_server_best_first_and_a_drag_scrolls_with_inertia()
	{
		// The players are posted in an order that is not the ranking, so the list's order can only
		// come from sorting by score.
		using (var g = new Game(new[] { Alice }, ("Bob", 500), ("Carol", 9000), ("Alice", 700)))
		{
			g.Click("scorebutton");
			Assert.Equal("Carol\nAlice\nBob", g.Screen().First(i => i.Kind == "Label").Text);
			// The four label columns are names, ranks, scores and one zero per row.
			Assert.Equal(new[] { "Carol\nAlice\nBob", "1\n2\n3", "9000\n700\n500", "0\n0\n0" },
				g.Screen().Where(i => i.Kind == "Label" && i.Name == "LabelStyle").Select(i => i.Text).ToArray());
			var list = Menu<MNGRGUI>();
			// A drag must move the list by at least 100; the ten frames after release must move it
			// further, and that extra movement is the inertia.
			g.Run("drag 500 400 100");
			float released = list.scrollPosition.y;
			Assert.True(released >= 100, "scrolled " + released);
			g.Run("frames 10");
			Assert.True(list.scrollPosition.y > released, "no inertia");
		}
	}

	[Fact]
	public void Stats_show_name_high_score_achievements_games_and_ticks()
	{
		using (var g = new Game(Alice, ("PHSR", 1234), ("PPG", 100), ("ULKSHP", 1)))
		{
			g.Click("scorebutton");
			// Hidebutton index 1 is the second tab of the scores screen, the stats.
			g.Click("Hidebutton", 1);
			Assert.Equal(new[] { "Alice", "1234", "2" },
				g.Screen().Where(i => i.Name == "playerdatastyle1").Select(i => i.Text).ToArray());
			Assert.Equal(2, g.Screen().Count(i => i.Name == "Achtick"));
			// 100 games of 100: the count, then "100" again after the slash.
			Assert.Equal(new[] { "digit0", "digit0", "digit1", "slash", "digit0", "digit0", "digit1" },
				g.Screen().Where(i => i.Name.StartsWith("digit") || i.Name == "slash").Select(i => i.Name).ToArray());
		}
	}

	[Fact]
	public void Shop_characters_buy_choose_and_the_choice_comes_back()
	{
		// 600 coins buy two characters: the first costs 100 (600 to 500) and the second 500 (500
		// to 0). A third with 0 coins charges nothing and asks the ad object for the coin offer.
		using (var g = new Game(Alice, ("Player coins", 600)))
		{
			g.Click("shopbutton");
			g.Click("Hidebutton", 1);
			Assert.Equal(1, UNLCKMNGR.CurrentScreen);
			g.Click("unlockNormalstyle", 0);
			Assert.Equal(500, UNLCKMNGR.Coins);
			Assert.Equal("Furball", Unlocablemanager.ShipID);
			Assert.Equal(1, PlayerPrefs.GetInt("FurballUnlocked"));
			g.Click("unlockNormalstyle", 0);
			Assert.Equal(0, UNLCKMNGR.Coins);
			Assert.Equal("BodyBuilder", Unlocablemanager.ShipID);
			g.Click("unlockNormalstyle", 0);
			Assert.Equal(0, UNLCKMNGR.Coins);
			Assert.Equal("showcoins", GameObject.Find("Tapjoy").GetComponent<AdsStandin>().last);
			// Toggle index 1 picks the first character bought again.
			g.Click("Toggle", "unlockstyle", 1);
			Assert.Equal("Furball", Unlocablemanager.ShipID);
			g.Click("chrnextbutton");
			Assert.Equal(1, UNLCKMNGR.CharacterPage);
			Assert.NotNull(g.Find("Texture", "ZZZ_shopingcharacter_baseplate02"));
			g.Click("chrbackbutton");
			Assert.Equal(0, UNLCKMNGR.CharacterPage);
			g.Click("Backbutton");
			// Leaving the shop saves the choice under lstactship, and the second game below reads
			// it back at start.
			Assert.Equal("Furball", PlayerPrefs.GetString("lstactship"));
		}
		using (var g = new Game(Alice, ("lstactship", "Furball")))
			Assert.Equal("Furball", Unlocablemanager.ShipID);
	}

	[Fact]
	public void Shop_weapons_bought_switched_and_kept_for_the_next_game()
	{
		using (var g = new Game(Alice, ("Player coins", 20000)))
		{
			g.Click("shopbutton");
			g.Click("Hidebutton", 2);
			Assert.Equal(2, UNLCKMNGR.CurrentScreen);
			for (int i = 0; i < 4; i++) g.Click("unlockNormalstyle", 0);
			// Four buys cost 100, 1000, 1000 and 15000 in order, leaving 20000 - 17100 = 2900.
			Assert.Equal(20000 - 100 - 1000 - 1000 - 15000, UNLCKMNGR.Coins);
			Assert.Equal(11, Unlocablemanager.newulckgun);
			Assert.Equal(new[] { 1, 1, 1, 1 }, Unlocablemanager.unlockableWeapons);
			// Toggle index 0 switches the first weapon off; its pref RBW becomes 0 while 5hEAD
			// stays 1.
			g.Click("Toggle", "unlockstyle", 0);
			Assert.Equal(new[] { 0, 1, 1, 1 }, Unlocablemanager.unlockableWeapons);
			Assert.Equal(0, PlayerPrefs.GetInt("RBW"));
			Assert.Equal(1, PlayerPrefs.GetInt("5hEAD"));
		}
	}

	[Fact]
	public void Coin_packs_go_unpaid_and_remove_ads_costs_1000()
	{
		using (var g = new Game(Alice, ("Player coins", 1500)))
		{
			var ads = GameObject.Find("Tapjoy").GetComponent<AdsStandin>();
			var store = GameObject.Find("StoreKit").GetComponent<StoreStandin>();
			// Removing ads takes 1000 of the 1500 coins, hides the banner and removes its own
			// button.
			g.Click("removeadd");
			Assert.Equal(500, UNLCKMNGR.Coins);
			Assert.Equal(1, PlayerPrefs.GetInt("AddUnlocked"));
			Assert.Equal("hidebanner", ads.last);
			Assert.Null(g.Find("Button", "removeadd"));
			// The mgrcoins message with "offer" must, after a frame, open the shop (2) on its
			// coins tab (0).
			GameObject.Find("MenuManager").SendMessage("mgrcoins", "offer");
			g.Run("frames 1");
			Assert.Equal(2, MNGRGUI.CurrentScreen);
			Assert.Equal(0, UNLCKMNGR.CurrentScreen);
			g.Click("buybuttonstyle", 1);
			Assert.Equal("zzz.fivethousandcoins", store.lastProduct);
			Assert.Equal(" cancel", Menu<UNLCKMNGR>().purhaseresult);
			Assert.Equal(500, UNLCKMNGR.Coins);
			g.Click("Hidebutton", 3);
			g.Click("buybuttonstyle");
			Assert.Equal("zzz.thousandcoins", store.lastProduct);
			Assert.NotNull(g.Find("Texture", "Unlocked"));
		}
	}

	[Fact]
	public void Remove_ads_without_enough_coins_asks_for_the_offer()
	{
		// 999 is one coin short of the 1000 that removing ads costs.
		using (var g = new Game(Alice, ("Player coins", 999)))
		{
			g.Click("shopbutton");
			g.Click("unlockNormalstyle");
			Assert.Equal(999, UNLCKMNGR.Coins);
			Assert.Equal(0, PlayerPrefs.GetInt("AddUnlocked"));
			Assert.Equal("showcoins", GameObject.Find("Tapjoy").GetComponent<AdsStandin>().last);
		}
	}

	[Fact]
	public void Shop_adds_and_saves_the_coins_of_a_paid_purchase()
	{
		using (var g = new Game(Alice, ("Player coins", 5)))
		{
			g.Click("shopbutton");
			g.Click("Hidebutton", 0);
			// With paid set, the fourth pack completes and adds 50000 (5 to 50005), in memory and
			// in the saved prefs.
			GameObject.Find("StoreKit").GetComponent<StoreStandin>().paid = true;
			g.Click("buybuttonstyle", 3);
			Assert.Equal(50005, UNLCKMNGR.Coins);
			Assert.Equal(50005, PlayerPrefs.GetInt("Player coins"));
		}
	}

	[Fact]
	public void Older_shop_panel_tabs_unlocks_and_store_replies()
	{
		using (var g = new Game(Alice, ("Player coins", 500)))
		{
			// Setting screen 10 directly opens the older panel, which no button in these tests
			// reaches.
			MNGRGUI.CurrentScreen = 10;
			g.Run("frames 1");
			var panel = Menu<Unlocables>();
			g.Click("Toggle", "coinsstyle");
			g.Run("frames 1");
			// cScr 3 is the panel's coins tab, the one the coinsstyle toggle opens.
			Assert.Equal(3, panel.cScr);
			g.Click("buybuttonstyle");
			Assert.Equal(panel.ProductID, GameObject.Find("StoreKit").GetComponent<StoreStandin>().lastProduct);
			Assert.Equal(" cancel", panel.purhaseresult);
			g.Click("Toggle", "weaponsstyle");
			g.Run("frames 1");
			g.Click("unlockNormalstyle");
			// A weapon on this panel costs 100, taking 500 to 400.
			Assert.Equal(400, panel.Coins);
			Assert.Equal(1, PlayerPrefs.GetInt("RainbowBlasterUnlocked"));
			g.Click("Toggle", "unlockstyle");
			Assert.Equal(1, Unlocablemanager.unlockableWeapons[0]);
			// The back control is found by its text and clicked 5 pixels inside its corner, not at
			// its middle.
			var back = g.Screen().First(i => i.Text == "back ");
			g.Run("click " + (back.Rect.x + 5) + " " + (back.Rect.y + 5));
			Assert.Equal(0, MNGRGUI.CurrentScreen);
		}
	}

	[Fact]
	public void Login_fails_over_when_the_server_cannot_be_reached()
	{
		using (var g = new Game())
		{
			// Nothing listens on port 1, so the login must stay on screen 0, allow another try and
			// save no name.
			HScontroller.ServerUrl = "http://127.0.0.1:1";
			g.Run("type Alice");
			g.Click("login");
			Assert.Equal(0, MNGRGUI.CurrentScreen);
			Assert.True(MNGRGUI.canlogin);
			Assert.Equal("", PlayerPrefs.GetString("PLNM"));
		}
	}
}
