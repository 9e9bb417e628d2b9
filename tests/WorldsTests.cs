/*
 * These tests check the lobby's world tiles, entering, buying and unlocking worlds, the level-up
 * offer, the paytable pages and the exit window. Host taps buttons by their action string, and
 * state is read back from scene objects by name and from PlayerPrefs. Player rebuilds the lobby
 * for a given level and spin count by setting PlayerPrefs and reloading scene 0, while Tiles and
 * Locked pick out tiles and read their lock mark. Popups report being open as a scale_by_state
 * state of 1 and closed as 0.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The lobby, entering a world, buying a world, the new-world bonus, the
/// paytable, back to the lobby and the exit.</summary>
public class WorldsTests
{
	/// <summary>
	/// Reads and writes the "money" key directly, so a test can set a balance without playing.
	/// </summary>
	static int Money { get { return PlayerPrefs.GetInt("money"); } set { PlayerPrefs.SetInt("money", value); } }
	/// <summary>
	/// Returns the scale_by_state value of the popup with this name, which the tests compare with 1
	/// for open and 0 for closed.
	/// </summary>
	static int State(string popup) { return GameObject.Find(popup).GetComponent<scale_by_state>().state; }
	static bool InLobby { get { return GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled; } }
	static Transform Row { get { return GameObject.Find("POSUV_SVETOV").transform; } }

	/// <summary>
	/// With no action this returns every world tile. With one, it returns only the tiles with
	/// exactly that action, and there can be more than one: a world's secret tile shares its
	/// action.
	/// </summary>
	static List<Button> Tiles(string action = null)
	{
		return Row.GetComponentsInChildren<Button>()
			.Where(b => b.akciaPoKliknuti.StartsWith("open_world_") && (action == null || b.akciaPoKliknuti == action)).ToList();
	}

	/// <summary>
	/// A tile counts as locked while its "locked" child's sprite is drawn.
	/// </summary>
	static bool Locked(Button tile) { return tile.transform.Find("locked").GetComponent<SpriteRenderer>().enabled; }

	/// <summary>A new game at <paramref name="level"/> after <paramref name="spins"/> spins (the
	/// lobby built again for it, as on the next start of the program).</summary>
	static Host Player(int level, int spins = 0)
	{
		// The prefs are written after Host starts, so scene 0 is loaded again and stepped a frame
		// for the lobby to read the new level. Wait(1) then lets it settle.
		Host h = new Host(null);
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("spin_counter", spins);
		EngineHost.LoadScene(0);
		EngineHost.Frame();
		h.Wait(1);
		return h;
	}

	[Fact]
	public void LobbyShowsTheTilesWithTheLockedOnesMarked()
	{
		Host h = new Host(null);
		h.Wait(1);
		Assert.True(InLobby);
		Assert.True(Tiles().Count > 40);
		// At level 0 the first world 50 tile is open. World 58's tile is locked, shows level 2 and
		// offers an enabled buy button.
		Button first = Tiles("open_world_50")[0];
		Assert.False(Locked(first));
		Button level1 = Tiles("open_world_58").Single();
		Assert.True(Locked(level1));
		Assert.Equal("2", level1.transform.Find("lvl").GetComponent<TextMesh>().text);
		Assert.True(level1.transform.Find("buy").GetComponent<Button>().enabled);
		Assert.True(Locked(Tiles("open_world_23").Single()));
		// Show() lists the tile labels: known levels appear as "lvl: 2" and others as "lvl: ?".
		Assert.Contains("lvl: 2", h.Show());
		Assert.Contains("lvl: ?", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	/// <summary>
	/// Each row is a world, the player level needed to enter it, and its reel count. For example,
	/// world 50 at level 0 plays on 3 reels.
	/// </summary>
	[Theory]
	[InlineData(50, 0, 3)]
	[InlineData(57, 5, 4)]
	[InlineData(0, 7, 5)]
	[InlineData(30, 10, 6)]
	[InlineData(60, 98, 7)]
	public void AnUnlockedTileEntersItsWorldWithItsReels(int world, int level, int reels)
	{
		Host h = Player(level);
		h.Tap("open_world_" + world);
		Assert.Equal(world, PlayerPrefs.GetInt("world"));
		Assert.False(InLobby);
		Assert.Equal(reels, SPIN_STRATEGY_REELS.current_reels_used);
		// Unused reel lines are moved to x of 15 or more. With 3 reels, slot_line_4 to slot_line_7
		// must be out and 1 to 3 in place.
		for (int i = 1; i <= 7; i++)
			Assert.Equal(i > reels, GameObject.Find("slot_line_" + i).transform.localPosition.x >= 15);
		Assert.Contains("txt_total_bet", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void HigherLevelsUnlockMoreTiles()
	{
		new Host(null).Wait(1);
		int atStart = Tiles().Count(t => !Locked(t));
		Player(10);
		Assert.True(Tiles().Count(t => !Locked(t)) > atStart);
		// At level 10 world 30 is open, and world 2 is the next locked tile, shown as needing
		// level 12.
		Assert.False(Locked(Tiles("open_world_30").Single()));
		Button next = Tiles("open_world_2").Single();
		Assert.True(Locked(next));
		Assert.Equal("12", next.transform.Find("lvl").GetComponent<TextMesh>().text);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ALockedTileIsRefused()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Tap("open_world_58");
		Assert.True(InLobby);
		Assert.Equal(0, PlayerPrefs.GetInt("world"));
		// GetInt gives 0 even for a missing key, so HasKey is what proves the refused tap saved no
		// world at all.
		Assert.False(PlayerPrefs.HasKey("world"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void TheRowScrollsByDraggingAndHomePosuvnikBringsItBack()
	{
		// before the first spin the row stays where it is
		Host h = new Host(null);
		h.Wait(1);
		float start = Row.position.x;
		// A leftward drag of 800 pixels at spin_counter 0 must leave the row where it started.
		Drag(1100, 300);
		h.Wait(2);
		Assert.Equal(start, Row.position.x);

		// A fresh game with one spin recorded, where the same drag now scrolls the row.
		h = Player(0, 1);
		Drag(1100, 300);
		h.Wait(2);
		Assert.True(Row.position.x < start - 5, "row at " + Row.position.x);
		Assert.True(InLobby);
		Assert.True(Row.position.x < -20);
		// far along the row the home button comes up, and takes the row back to its start
		Assert.Equal(1, GameObject.Find("button_home_posuvnik").GetComponent<goTo2>().state);
		h.Tap("home posuvnik");
		h.Wait(2);
		// The home button returns the row to its start position within 0.01.
		Assert.InRange(Row.position.x, start - 0.01f, start + 0.01f);
		Assert.Equal(0, GameObject.Find("button_home_posuvnik").GetComponent<goTo2>().state);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	/// <summary>
	/// Moves the mouse in 41 evenly spaced steps from from to to at height 360 with the button
	/// held, one frame each, then releases at to. Step 20 of a 1100-to-300 drag sits at x = 700.
	/// </summary>
	static void Drag(float from, float to)
	{
		for (int i = 0; i <= 40; i++)
		{
			Input.SetMouse(new Vector3(from + (to - from) * i / 40, 360, 0), true);
			EngineHost.Frame();
		}
		Input.SetMouse(new Vector3(to, 360, 0), false);
	}

	[Fact]
	public void BuyingAWorldTakesTwoTapsChargesItsPriceAndUnlocksIt()
	{
		Host h = new Host(null);
		h.Wait(1);
		Money = 3000000;
		h.Tap("buy this world");
		// The first tap arms exactly one tile's buy button, marked by its buy2 sprite, and leaves
		// the money untouched.
		Button buy = Row.GetComponentsInChildren<Button>().Single(b => b.akciaPoKliknuti == "buy this world" && b.transform.parent.Find("buy2").GetComponent<SpriteRenderer>().enabled);
		string sprite = buy.transform.parent.GetComponent<SpriteRenderer>().sprite.name;
		string world = buy.transform.parent.GetComponent<Button>().akciaPoKliknuti;
		// the price is the buy sprite's tier
		int tier = System.Array.IndexOf(ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites, buy.GetComponent<SpriteRenderer>().sprite);
		Assert.InRange(tier, 0, 8);
		// The tier indexes this price table, so tier 2 costs 25000. A balance of 3000000 covers
		// every tier but the last.
		int price = new int[] { 2000, 10000, 25000, 50000, 100000, 250000, 750000, 2000000, 5000000 }[tier];
		Assert.Equal(3000000, Money);
		h.Tap("buy this world");
		Assert.Equal(3000000 - price, Money);
		// The unlock flag is keyed by the tile's sprite name, not by its world number.
		Assert.Equal(1, PlayerPrefs.GetInt(sprite + "_unlocked_via_money"));
		Assert.Contains("SLOT WORLD BOUGHT", h.Show());
		// The world's action can match several tiles, so the bought one is picked out by its
		// sprite.
		Assert.False(Locked(Tiles(world).First(t => t.GetComponent<SpriteRenderer>().sprite.name == sprite)));
		h.Tap(world);
		Assert.False(InLobby);
		Assert.Equal(world, "open_world_" + PlayerPrefs.GetInt("world"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void BuyingWithTooLittleMoneyShowsTheShortfallAndOpensTheShop()
	{
		Host h = new Host(null);
		h.Wait(1);
		Money = 1000;
		h.Tap("buy this world");
		h.Tap("buy this world");
		// A shortfall of 1000 with 1000 in hand means the armed world costs 2000, the lowest tier.
		// The money stays as it was, and the shop opens.
		Assert.Contains("BUY MISSING 1000+", h.Show());
		Assert.Equal(1000, Money);
		Assert.Equal(1, State("purchase_screen"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ALevelThatUnlocksAWorldOffersItsBonusThatTakesThePlayerThere()
	{
		Host h = new Host(null);
		h.Wait(1);
		// F7 sets the money to 20, as StartTests shows, so the machine has a balance to play with.
		h.Key(KeyCode.F7);
		// the spins of the first level done: the machine offers the level-up
		PlayerPrefs.SetInt("spin_counter", 20);
		h.Tap("open_world_50");
		h.Wait(2);
		// The level-up tap raises the level to 1, and the popup's title shows the slot_worlds
		// sprite at index 62.
		h.Tap("levelup");
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Sprite unlocked = ALL.SLOT_WORLDS_MANAGER_LINK.slot_worlds[62];
		Assert.Same(unlocked, GameObject.FindGameObjectWithTag("new_world_unlocked").transform.Find("tittle").GetComponent<SpriteRenderer>().sprite);
		h.Wait(3);
		GameObject offer = GameObject.Find("button_new_world_unlocked_bonus");
		Assert.NotEqual(0, offer.GetComponent<goTo2>().state);
		// it covers none of the machine's buttons: each auto spin starts, and the spin button stops it
		foreach (string n in new[] { "5", "20", "100" })
		{
			h.Tap("auto spin " + n);
			// A non-zero auto_spin_TODO shows that the auto spin started even with the offer on
			// screen.
			Assert.True(SLOTS.auto_spin_TODO > 0);
			h.Tap("start spin");
			h.Wait(4);
		}
		// The player stays in world 50 until the offer itself is tapped, and tapping it moves them
		// to world 58.
		Assert.Equal(50, PlayerPrefs.GetInt("world"));
		h.Tap("new world unlocked bonus2");
		Assert.Equal(58, PlayerPrefs.GetInt("world"));
		Assert.False(InLobby);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ReturnToMenuFromAMachineGoesBackToTheLobby()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Key(KeyCode.F7);
		h.Tap("open_world_50");
		Assert.False(InLobby);
		h.Tap("return to menu");
		Assert.True(InLobby);
		// Leaving a machine returns to the lobby without opening the exit window.
		Assert.Equal(0, State("exit_okno"));
		Assert.True(Tiles().Count > 40);
		Assert.Contains("lvl: 2", h.Show());
		Assert.DoesNotContain("txt_total_bet", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ATapOnATileUnderTheNoMoneyHintMeetsTheHint()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Tap("open_world_50");
		h.Tap("return to menu");
		// After one visit to a machine there is exactly one hint in the lobby.
		Assert.Single(GameObject.FindGameObjectsWithTag("napoveda"));
		// the hint lies over the open tile: the tap closes it and opens the shop, and the locked
		// secret tile of the same world far off the screen is not the one tapped
		h.Tap("open_world_42");
		Assert.Equal(1, State("purchase_screen"));
		// The tap lands on the hint, so the shop opens and the saved world is still the last one
		// entered, 50.
		Assert.Equal(50, PlayerPrefs.GetInt("world"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ExitWindowClosesOnNoAndCountsDownToQuitOnYes()
	{
		Host h = new Host(null);
		h.Wait(1);
		// the answers are in the window: with it closed there is nothing to confirm
		h.Tap("exit confirm yes");
		h.Wait(3);
		Assert.False(h.Quit);
		h.Tap("return to menu");
		Assert.Equal(1, State("exit_okno"));
		h.Tap("exit confirm no");
		Assert.Equal(0, State("exit_okno"));
		// left alone it closes after two seconds; a second return closes it at once
		h.Tap("return to menu");
		h.Wait(2);
		Assert.Equal(0, State("exit_okno"));
		h.Tap("return to menu");
		h.Tap("return to menu");
		Assert.Equal(0, State("exit_okno"));
		Assert.False(h.Quit);
		h.Tap("return to menu");
		Assert.Equal(1, State("exit_okno"));
		h.Tap("exit confirm yes");
		// The countdown reads 2 at once, 1 after a second, and quits only once more than two
		// seconds have passed.
		Assert.Contains("Game closing in 2", h.Show());
		h.Wait(1);
		Assert.Contains("Game closing in 1", h.Show());
		Assert.False(h.Quit);
		h.Wait(1.1f);
		Assert.True(h.Quit);
		Assert.True(EngineHost.QuitRequested);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Theory]
	[InlineData(50, 0, 3)]
	[InlineData(57, 5, 4)]
	[InlineData(0, 7, 5)]
	[InlineData(42, 0, 5)]
	[InlineData(30, 10, 6)]
	[InlineData(60, 98, 7)]
	public void PaytablePagesThroughTheWorldsSymbolsAndPays(int world, int level, int reels)
	{
		Host h = Player(level);
		h.Tap("open_world_" + world);
		Assert.Equal(reels, SPIN_STRATEGY_REELS.current_reels_used);
		SpriteRenderer page = GameObject.Find("paytable_pozadie").GetComponent<SpriteRenderer>();
		h.Tap("paytable");
		Assert.Equal(1, State("paytable_screen"));
		// The paytable always opens on page 1.
		Assert.Equal(1, SLOTS.current_paytable_page_opened);

		// the first time, the paytable's hint comes in front of it and is closed first
		Assert.Single(GameObject.FindGameObjectsWithTag("napoveda"));
		h.Tap("close napoveda");
		h.Wait(1);
		Assert.Empty(GameObject.FindGameObjectsWithTag("napoveda"));
		// Going back from page 1 keeps it at page 1.
		h.Tap("paytable prev");
		Assert.Equal(1, SLOTS.current_paytable_page_opened);
		Assert.Same(ALL.SLOTS_LINK.paytable_one_default, page.sprite);
		// Symbol i shows item_sprites[world * 10 + i - 1], so world 50's symbol 1 is index 500. On
		// 3 reels, symbols 1 to 5 are left empty.
		for (int i = 1; i <= 10; i++)
			Assert.Same(reels == 3 && i <= 5 ? null : ALL.SLOTS_LINK.item_sprites[world * 10 + i - 1],
				GameObject.Find("symboly_" + i).GetComponent<SpriteRenderer>().sprite);
		int[] pays = SLOTS.DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY;
		// The pay list shown must be the strategy's own array, chosen by reel count. Five reels
		// split on mixage_mod_hry.
		Assert.Same(reels == 3 ? SPIN_STRATEGY_DEFAULT_3REELS.DEFAULT_WORLDS_paytable_list : reels == 4 ? SPIN_STRATEGY_DEFAULT_4REELS.DEFAULT_WORLDS_paytable_list
			: reels == 6 ? SPIN_STRATEGY_OCCURENCES_6REEL.DEFAULT_WORLDS_paytable_list : reels == 7 ? SPIN_STRATEGY_OCCURENCES_7REEL.DEFAULT_WORLDS_paytable_list
			: SPIN_STRATEGY_REELS.mixage_mod_hry ? SPIN_STRATEGY_OLD.DEFAULT_WORLDS_paytable_list : SPIN_STRATEGY_DEFAULT.DEFAULT_WORLDS_paytable_list, pays);
		// In collector mode the table starts with two spaces, pays[0] and "*s". Otherwise it
		// starts "3-" followed by pays[3].
		string first = SPIN_STRATEGY_REELS.collector_mod_hry ? "  " + pays[0] + "*s" : "3-" + pays[3];
		Assert.StartsWith(first, GameObject.Find("txt_wintable").GetComponent<TextMesh>().text);
		Assert.Contains("txt_wintable: " + first, h.Show());

		h.Tap("paytable next");
		Sprite two = reels == 3 ? ALL.SLOTS_LINK.paytable_two_3reel : reels == 4 ? ALL.SLOTS_LINK.paytable_two_4reel
			: SPIN_STRATEGY_REELS.classic_mod_hry ? ALL.SLOTS_LINK.paytable_two_5reel
			: SPIN_STRATEGY_REELS.collector_mod_hry ? ALL.SLOTS_LINK.paytable_two_6or7occurences : ALL.SLOTS_LINK.paytable_two_5mixage;
		Assert.Same(two, page.sprite);
		h.Tap("paytable next");
		Assert.Same(ALL.SLOTS_LINK.paytable_three, page.sprite);
		// Page three starts its tap counter at 0 of 5.
		Assert.Contains("txt_taps_1: 0/5", h.Show());
		h.Tap("paytable next");
		h.Tap("paytable next");
		// Four pages in all: from page 3, two taps of next reach 4 and stay there.
		Assert.Equal(4, SLOTS.current_paytable_page_opened);
		Assert.Same(ALL.SLOTS_LINK.paytable_four, page.sprite);
		h.Tap("close paytable");
		Assert.Equal(0, State("paytable_screen"));
		// Closing the paytable brings a hint back to the machine screen.
		Assert.Single(GameObject.FindGameObjectsWithTag("napoveda"));
		Assert.False(InLobby);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}
}
