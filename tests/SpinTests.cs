/*
 * Drives full games in a chosen world and checks the spin's charges and counters, the reels' final
 * picture against SLOTS' outcome, payouts, the bet and line controls, auto spin, free spins,
 * special symbols, the giga win and level-up. InWorld builds each game and enters the world.
 * WaitReelsStop and WaitSpinEnd step the game in 1/60 s waits, capped at 6000 steps, until the
 * reels stop or SLOTS.spinning_in_progress clears. Outcomes are random, so many tests repeat spins
 * until the case they need lands, or hold F1 to force it. Each test ends by requiring
 * EngineHost.ExceptionCount to be zero.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The spin, its outcome on the reels, wins, bet and lines, auto spin, free
/// spins, special symbols, big win and level-up.</summary>
public class SpinTests
{
	/// <summary>
	/// The setter lets InWorld and the tests give a starting balance directly.
	/// </summary>
	static int Money { get { return PlayerPrefs.GetInt("money"); } set { PlayerPrefs.SetInt("money", value); } }
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }
	/// <summary>
	/// The live SLOTS instance. Static members such as spinning_in_progress and sem are read
	/// through the type itself.
	/// </summary>
	static SLOTS Slots { get { return ALL.SLOTS_LINK; } }

	/// <summary>A new game with the player at <paramref name="level"/> (the lobby built again
	/// for it, as on the next start), money given, and the world entered from its lobby tile.</summary>
	static Host InWorld(int world, int level = 0, int money = 100000)
	{
		Host h = new Host(null);
		// Only a level above 0 reloads scene 0 and runs a frame, so the lobby is rebuilt for that
		// level; level 0 keeps the lobby already built.
		if (level > 0)
		{
			PlayerPrefs.SetInt("level", level);
			EngineHost.LoadScene(0);
			EngineHost.Frame();
		}
		Money = money;
		h.Wait(1);
		h.Tap("open_world_" + world);
		Assert.Equal(world, Pref("world"));
		return h;
	}

	/// <summary>Waits until the reels stand still; the frames it took.</summary>
	static int WaitReelsStop(Host h)
	{
		int frames = 0;
		// 6000 steps of 1/60 s is 100 s of game time. The frame count lets FastModeShortensTheRun
		// compare runs.
		while (Slots.line_moving.Any(m => m) && frames < 6000) { h.Wait(1f / 60); frames++; }
		return frames;
	}

	/// <summary>Waits until the spin (reels and rewarding) is over; the frames it took.</summary>
	static int WaitSpinEnd(Host h)
	{
		int frames = 0;
		while (SLOTS.spinning_in_progress && frames < 6000) { h.Wait(1f / 60); frames++; }
		// Fails the test when the cap was reached instead of the spin ending.
		Assert.False(SLOTS.spinning_in_progress);
		return frames;
	}

	static bool SpecialLanded()
	{
		// Any nonzero code in sem_special means a special symbol landed.
		return Slots.sem_special.Any(row => row.Any(k => k != 0));
	}

	/// <summary>Each used reel stands still with the outcome's rows 0..2 (sem) on its visible
	/// rows, bottom to top, plain symbols showing the world's sprite of the symbol.</summary>
	static void AssertReelsShowOutcome(int reels)
	{
		int world = Pref("world");
		for (int i = 0; i < reels; i++)
		{
			Assert.False(Slots.line_moving[i]);
			Transform line = GameObject.Find("slot_line_" + (i + 1)).transform;
			for (int row = 0; row < 3; row++)
			{
				// Visible row 0, the bottom one, maps to sem_special[4] and row 2 to
				// sem_special[2]. A special cell does not show a plain symbol, so it is skipped.
				if (Slots.sem_special[4 - row][i] != 0) continue;
				// The row's height: ITEMS_ROW_0 plus one ITEMS_POSUN per row, matched within 0.2.
				float y = Slots.ITEMS_ROW_0 + row * Slots.ITEMS_POSUN;
				List<SpriteRenderer> at = line.GetComponentsInChildren<SpriteRenderer>()
					.Where(r => r.gameObject.name == "slot_item" && Mathf.Abs(r.transform.position.y - y) < 0.2f).ToList();
				Assert.Single(at);
				// The sprite index is the symbol plus world*10; for example, symbol 3 in world 50
				// uses item_sprites[503].
				Assert.Same(Slots.item_sprites[SLOTS.sem[i][row] + world * 10], at[0].sprite);
			}
		}
	}

	/// <summary>
	/// Each case gives a world, a player level and the reel count that layout must use. World 41 is
	/// the classic mode and world 42 the mixage mode.
	/// </summary>
	[Theory]
	[InlineData(50, 0, 3)]
	[InlineData(57, 5, 4)]
	[InlineData(42, 0, 5)]
	[InlineData(41, 3, 5)]
	[InlineData(59, 4, 6)]
	[InlineData(45, 7, 7)]
	public void SpinChargesStopsOnTheOutcomeAndPaysInEachLayout(int world, int level, int reels)
	{
		Host h = InWorld(world, level);
		Assert.Equal(reels, SPIN_STRATEGY_REELS.current_reels_used);
		Assert.Equal(world == 41, SPIN_STRATEGY_REELS.classic_mod_hry);
		Assert.Equal(world == 42, SPIN_STRATEGY_REELS.mixage_mod_hry);
		int bet = int.Parse(Text("txt_total_bet"));
		Assert.Equal(20, bet);
		bool paid = false;
		// Up to 150 spins, until one pays.
		for (int k = 0; k < 150 && !paid; k++)
		{
			int money = Money, spins = Pref("game_enter_spins"), jackpot = Pref("jackpot"), xp = Pref("spin_counter");
			h.Tap("start spin");
			Assert.True(SLOTS.spinning_in_progress);
			Assert.Equal(money - bet, Money);
			Assert.Equal(spins + 1, Pref("game_enter_spins"));
			// Each spin adds 2 to the jackpot. spin_counter rises by 5 at level 0 and by 1
			// otherwise.
			Assert.Equal(jackpot + 2, Pref("jackpot"));
			Assert.Equal(xp + (level == 0 ? 5 : 1), Pref("spin_counter"));
			// 5 reels: each paying line's picture shows while it is paid
			bool shown = false;
			for (int f = 0; f < 6000 && SLOTS.spinning_in_progress; f++)
			{
				h.Wait(1f / 60);
				// shown records whether any paying-line picture was on in any frame of the spin.
				shown |= GameObject.Find("lines_info_all").GetComponentsInChildren<SpriteRenderer>().Any(r => r.enabled);
			}
			AssertReelsShowOutcome(reels);
			// the paylines and the markers of the wins are gone once the win is paid
			Assert.DoesNotContain(GameObject.Find("lines_info_all").GetComponentsInChildren<SpriteRenderer>(), r => r.enabled);
			Assert.Empty(GameObject.FindGameObjectsWithTag("mark"));
			// A giga win must be sped up and collected before its money arrives.
			if (GameObject.FindGameObjectWithTag("giga win") != null)
			{
				h.Tap("giga win speedup");
				h.Wait(1);
				h.Tap("giga win collect");
			}
			// Spins with a special symbol or a giga win are skipped, since their pay is more than
			// next_winnings_money.
			if (SpecialLanded() || SLOTS.vyherny_pomer >= 11) continue;
			int won = SLOTS.next_winnings_money.Sum();
			Assert.Equal(money - bet + won, Money);
			Assert.Equal("$ " + won, Text("txt_total_win"));
			Assert.Equal("" + Money, Text("txt_money"));
			paid = won > 0;
			// The pictures must show exactly when the spin paid on 5 reels.
			Assert.Equal(paid && reels == 5, shown);
		}
		Assert.True(paid);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void NotEnoughMoneyRefusesTheSpinAndOpensTheShop()
	{
		// 19 coins are one short of the 20 bet.
		Host h = InWorld(50, 0, 19);
		h.Tap("start spin");
		Assert.False(SLOTS.spinning_in_progress);
		Assert.Equal(19, Money);
		Assert.Equal(0, Pref("spin_counter"));
		Assert.Equal(1, GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state);
		// exactly the bet is enough (F7 sets the money to 20)
		h.Tap("close purchace");
		h.Key(KeyCode.F7);
		h.Tap("start spin");
		Assert.True(SLOTS.spinning_in_progress);
		// F7's 20 minus the 20 bet leaves 0.
		Assert.Equal(0, Money);
		WaitSpinEnd(h);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void SpinsTickTheAnySpinMaxBetAndDailyWorldQuests()
	{
		Host h = new Host(null);
		// Level and quest slots are set before scene 0 reloads, so the lobby and quests pick them
		// up.
		PlayerPrefs.SetInt("level", 2);
		PlayerPrefs.SetString("player_quest1", "0");
		PlayerPrefs.SetString("player_quest2", "21");
		PlayerPrefs.SetString("player_quest3", "23");
		EngineHost.LoadScene(0);
		EngineHost.Frame();
		Money = 100000;
		h.Wait(1);
		int daily = SLOT_WORLDS_MANAGER.daily_world_index;
		h.Tap("open_world_" + daily);
		Assert.Equal(daily, Pref("world"));
		h.Tap("start spin");
		WaitSpinEnd(h);
		// A spin not at max bet leaves the max-bet quest at 0; the daily-world quest counts it.
		Assert.Equal(0, Pref("SPIN 500x \nWITH MAX BET"));
		Assert.Equal(1, Pref("SPIN 100x \nIN DAILY WORLDS"));
		h.Tap("max bet");
		h.Tap("start spin");
		WaitSpinEnd(h);
		Assert.Equal(1, Pref("SPIN 500x \nWITH MAX BET"));
		Assert.Equal(2, Pref("SPIN 100x \nIN DAILY WORLDS"));
		// Quest 23 counts both spins.
		Assert.Equal("2 / 1000", QUESTS_MANAGER.get_quest_progress_as_string(23));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void LineWinsPayExactlyTheirAmountsAlsoWhenTheSymbolsShareThemUnevenlyAndTwiceUnder2xWins()
	{
		// 2X LUCK brings many wins of 3 and 4 symbols; at bet 2 a 4-symbol line's amount is often
		// not a multiple of 4
		Host h = InWorld(57, 5);
		// 2X LUCK is set once for all 120 spins.
		PlayerPrefs.SetInt("2X LUCK COUNTER", 1000);
		// One bet tap raises the total bet from 20 to 40, which each spin below is charged.
		h.Tap("bet");
		int uneven = 0, lines = 0;
		for (int k = 0; k < 120; k++)
		{
			// the second half under 2X WINS: every line pays twice, as the total shows
			int times = k < 60 ? 1 : 2;
			// The counter is set at spin 60, so spins 60 to 119 pay double.
			if (k == 60) PlayerPrefs.SetInt("2X WINS COUNTER", 1000);
			int money = Money;
			h.Tap("start spin");
			WaitSpinEnd(h);
			// the gigantic symbol (40) pays four bets on top
			if (Slots.sem_special.Any(row => row.Contains(40)) || SLOTS.vyherny_pomer >= 11) continue;
			int won = times * SLOTS.next_winnings_money.Sum();
			Assert.Equal(money - 40 + won, Money);
			if (won > 0) Assert.Equal("$ " + won, Text("txt_total_win"));
			// Counts paid lines whose amount does not divide by their symbol count; for example,
			// 30 over 4 symbols.
			uneven += Enumerable.Range(0, SLOTS.next_winnings_money.Count).Count(i => SLOTS.next_winnings_money[i] % SLOTS.next_winnings_items_list[i].Count != 0);
			// Counts doubled spins with more than one paying line, so the doubling is checked on a
			// sum.
			if (times == 2 && SLOTS.next_winnings_money.Count > 1) lines++;
		}
		Assert.True(uneven > 0 && lines > 0);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void BetAndLinesChangeTheTotalBetShownAndCharged()
	{
		Host h = InWorld(50);
		Assert.Equal("20", Text("txt_total_bet"));
		h.Tap("bet");
		Assert.Equal("40", Text("txt_total_bet"));
		h.Tap("lines");
		// At 40 over 20 lines, that is 2 per line. The first lines tap drops to 1 line, total 2;
		// the next gives 2 lines, total 4.
		Assert.Equal("2", Text("txt_total_bet"));
		h.Tap("lines");
		Assert.Equal("4", Text("txt_total_bet"));
		h.Tap("max lines");
		Assert.Equal("40", Text("txt_total_bet"));
		// level 0: the bet goes up to step 5 (value 50)
		h.Tap("max bet");
		Assert.Equal(1, Pref("max_bet"));
		Assert.Equal("100", Text("txt_total_bet"));
		int money = Money;
		h.Tap("start spin");
		Assert.Equal(money - 100, Money);
		// bet and lines stay while the reels run
		h.Tap("bet");
		h.Tap("lines");
		// Taps during the spin leave bet at 5 and lines at 20.
		Assert.Equal(5, Pref("bet"));
		Assert.Equal(20, Pref("lines"));
		WaitSpinEnd(h);
		// past the top the bet goes back to step 1, and max bet is off
		h.Tap("bet");
		Assert.Equal(0, Pref("max_bet"));
		Assert.Equal("20", Text("txt_total_bet"));
		money = Money;
		h.Tap("start spin");
		Assert.Equal(money - 20, Money);
		WaitSpinEnd(h);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void OnlyThePlayedLinesAreScored()
	{
		// world 41 scores its seven lines in SPIN_STRATEGY_DEFAULT; F1 held fills the reels with one symbol
		Host h = InWorld(41, 3);
		// With F1 held every line wins, so all seven are scored: next_winnings is 0 to 6.
		Input.HoldKey(KeyCode.F1, true);
		h.Tap("start spin");
		Assert.Equal(Enumerable.Range(0, 7), SLOTS.next_winnings);
		// Waits up to 600 steps for the giga win to appear.
		for (int i = 0; i < 600 && GameObject.FindGameObjectWithTag("giga win") == null; i++) h.Wait(1f / 60);
		h.Tap("giga win speedup");
		h.Wait(1);
		WaitSpinEnd(h);
		h.Tap("giga win collect");
		h.Tap("lines");
		Assert.Equal(1, Pref("lines"));
		h.Tap("start spin");
		// next_winnings is already set when the tap returns, so F1 can be released here.
		Input.HoldKey(KeyCode.F1, false);
		Assert.Equal(new[] { 0 }, SLOTS.next_winnings);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void FastModeShortensTheRun()
	{
		Host h = InWorld(50);
		h.Tap("start spin");
		int normal = WaitReelsStop(h);
		WaitSpinEnd(h);
		h.Tap("fast mode");
		Assert.True(SLOTS.fast_mode);
		h.Tap("start spin");
		int fast = WaitReelsStop(h);
		WaitSpinEnd(h);
		// fast must be under 3/4 of normal; with normal at 200 frames, fast must be below 150.
		Assert.True(fast < normal * 3 / 4, fast + " vs " + normal);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void AutoSpinRunsItsCountByItself()
	{
		Host h = InWorld(50);
		h.Tap("auto spin 5");
		// While auto spin runs, the spin button shows the stop sprite.
		Assert.Same(Slots.stop_spin_btn, GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite);
		for (int i = 0; i < 120 && (SLOTS.auto_spin_TODO > 0 || SLOTS.spinning_in_progress); i++) h.Wait(1);
		// The "auto spin 5" button runs 10 spins in this game, as the count shows.
		Assert.Equal(10, Pref("game_enter_spins"));
		Assert.Equal("0x", Text("auto_spin_txt"));
		Assert.Same(Slots.start_spin_btn, GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite);
		// Ten idle seconds with no new spin confirm the run has ended.
		h.Wait(10);
		Assert.Equal(10, Pref("game_enter_spins"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void AutoSpinStopsOnTheSpinButton()
	{
		Host h = InWorld(50);
		h.Tap("auto spin 100");
		// the first of its 500 spins starts at once
		Assert.True(SLOTS.spinning_in_progress);
		// The first spin has begun, so 499 remain.
		Assert.Equal(499, SLOTS.auto_spin_TODO);
		for (int i = 0; i < 60 && Pref("game_enter_spins") < 3; i++) h.Wait(1);
		// A spin tap during auto spin drops the rest to 0; the spin already running still
		// finishes.
		h.Tap("start spin");
		Assert.Equal(0, SLOTS.auto_spin_TODO);
		WaitSpinEnd(h);
		int spins = Pref("game_enter_spins");
		h.Wait(10);
		Assert.Equal(spins, Pref("game_enter_spins"));
		Assert.InRange(spins, 3, 5);
		// back in a machine the stopped count is not shown; a new auto spin shows its own (the
		// lobby's daily bonus taken, its hints seen before)
		foreach (string k in new[] { "napoveda_extra", "napoveda_hourly", "napoveda_quests", "napoveda_opened_quests", "napoveda_start_game" })
			PlayerPrefs.SetInt(k, 2);
		h.Tap("return to menu");
		h.Wait(1.5f);
		h.Tap("daily bonus 1");
		h.Wait(3);
		h.Tap("open_world_50");
		Assert.DoesNotContain("auto_spin_txt", h.Show());
		h.Tap("auto spin 5");
		// "9x" because the first of the new run's 10 spins has already started.
		Assert.Contains("auto_spin_txt: 9x", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void AutoSpinStopsWhenTheMoneyRunsOut()
	{
		// 45 coins: two 20 bets leave 5 before any wins. The run must stop below the bet and open
		// the shop.
		Host h = InWorld(50, 0, 45);
		h.Tap("auto spin 20");
		for (int i = 0; i < 60 && (SLOTS.auto_spin_TODO > 0 || SLOTS.spinning_in_progress); i++) h.Wait(1);
		Assert.Equal(0, SLOTS.auto_spin_TODO);
		Assert.True(Money < 20);
		Assert.Equal(1, GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void FreeSpinChargesNothingCountsDownAndPlaysAtBetEightAtMost()
	{
		// no money at all: a free spin needs none
		Host h = InWorld(45, 7, 0);
		h.Tap("max bet");
		// At level 7, max bet reaches step 12.
		Assert.Equal(12, Pref("bet"));
		h.Key(KeyCode.F);
		Assert.Equal(100, Pref("FREE SPINS COUNTER"));
		int money = Money, jackpot = Pref("jackpot"), xp = Pref("spin_counter");
		h.Tap("start spin");
		Assert.True(SLOTS.spinning_in_progress);
		Assert.Equal(money, Money);
		Assert.Equal(99, Pref("FREE SPINS COUNTER"));
		Assert.Equal(jackpot, Pref("jackpot"));
		Assert.Equal(xp, Pref("spin_counter"));
		Assert.Equal(0, Pref("max_bet"));
		// The free spin turns max bet off and lowers bet to 8; 8 per line over 20 lines gives the
		// total of 160.
		Assert.Equal(8, Pref("bet"));
		Assert.Equal("160", Text("txt_total_bet"));
		WaitSpinEnd(h);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void LandedMinigameIconGivesItsFreePlayAndACollectableItsAward()
	{
		// Minigame codes 10 to 17 index this array, so code 12 is SHELL.
		string[] games = { "CARDS", "WHEEL", "SHELL", "COIN", "MANY_CHESTS", "ROLL", "TREASURE", "DICE" };
		Host h = InWorld(42);
		h.Tap("fast mode");
		bool minigame = false, collectable = false;
		for (int k = 0; k < 400 && !(minigame && collectable); k++)
		{
			Dictionary<string, int> free = games.ToDictionary(g => g, g => Pref("FREE_MINIGAME_" + g));
			// Counts the award effect objects before the spin, to compare after it.
			int awards = EngineHost.Objects.Count(o => o.name.StartsWith("fx_b_collectables_"));
			h.Tap("start spin");
			WaitSpinEnd(h);
			h.Wait(1);
			// The first nonzero special code in row order, or 0 when none landed.
			int code = Slots.sem_special.SelectMany(r => r).FirstOrDefault(c => c != 0);
			if (code >= 10 && code <= 17)
			{
				minigame = true;
				foreach (string g in games)
					Assert.Equal(free[g] + (g == games[code - 10] ? 1 : 0), Pref("FREE_MINIGAME_" + g));
				Assert.Equal(1, GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state);
			}
			else if (code >= 30 && code <= 38)
			{
				collectable = true;
				Assert.Equal(awards + 1, EngineHost.Objects.Count(o => o.name.StartsWith("fx_b_collectables_")));
				Assert.Equal(1, GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state);
			}
		}
		Assert.True(minigame && collectable);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void FifthFragmentStartsItsTapEventThatPaysTheTaps()
	{
		Host h = InWorld(42);
		h.Tap("fast mode");
		// Both fragment counters are at 4, so the next landed fragment makes 5.
		PlayerPrefs.SetInt("experience fragment", 4);
		PlayerPrefs.SetInt("money fragment", 4);
		bool exp = false, money = false;
		for (int k = 0; k < 500 && !(exp && money); k++)
		{
			h.Tap("start spin");
			WaitSpinEnd(h);
			int code = Slots.sem_special.SelectMany(r => r).FirstOrDefault(c => c != 0);
			// 301 is the experience fragment and 302 the money fragment; other spins are skipped.
			if (code != 301 && code != 302) continue;
			string kind = code == 301 ? "exp" : "money";
			h.Wait(1);
			Assert.Equal(5, Pref(kind == "exp" ? "experience fragment" : "money fragment"));
			h.Wait(2);
			string name = kind == "exp" ? "FX_X_TAP_EXP_CLAIM" : "FX_X_TAP_MONEY_CLAIM";
			Assert.Contains(EngineHost.Objects, o => o.name == name);
			// The claim effect has appeared and the counter is back to 0.
			Assert.Equal(0, Pref(kind == "exp" ? "experience fragment" : "money fragment"));
			int xp = Pref("spin_counter"), coins = Money;
			h.Tap("tap " + kind + " speedup");
			h.Tap("tap " + kind + " speedup");
			h.Wait(8);
			Assert.DoesNotContain(EngineHost.Objects, o => o.name == name);
			// Two speedup taps pay 3 xp for the experience event and 150 coins for the money
			// event.
			if (kind == "exp") { exp = true; Assert.Equal(xp + 3, Pref("spin_counter")); }
			else { money = true; Assert.Equal(coins + 150, Money); }
			// Back to 4, so the other kind can still start its event.
			PlayerPrefs.SetInt(kind == "exp" ? "experience fragment" : "money fragment", 4);
		}
		Assert.True(exp && money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void GigaWinCountsUpAndIsPaidOnceOnCollect()
	{
		Host h = InWorld(42);
		int money = Money;
		// F1 is held only for the tap, which decides the outcome.
		Input.HoldKey(KeyCode.F1, true);
		h.Tap("start spin");
		Input.HoldKey(KeyCode.F1, false);
		for (int i = 0; i < 600 && GameObject.FindGameObjectWithTag("giga win") == null; i++) h.Wait(1f / 60);
		Assert.True(SLOTS.vyherny_pomer >= 11);
		GameObject giga = GameObject.FindGameObjectWithTag("giga win");
		Assert.NotNull(giga);
		// money_goto is the amount the text counts up to.
		int win = giga.transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto;
		Assert.True(win > 0);
		h.Wait(0.2f);
		int shown = int.Parse(giga.transform.Find("txt").GetComponent<TextMesh>().text);
		// After 0.2 s the text shows a value strictly between 0 and the win: it is still counting.
		Assert.InRange(shown, 1, win - 1);
		h.Tap("giga win speedup");
		h.Wait(1);
		Assert.Equal("" + win, giga.transform.Find("txt").GetComponent<TextMesh>().text);
		WaitSpinEnd(h);
		// Until collect, only the 20 bet has been taken.
		Assert.Equal(money - 20, Money);
		int before = Money;
		h.Tap("giga win collect");
		Assert.Equal(before + win, Money);
		Assert.Null(GameObject.FindGameObjectWithTag("giga win"));
		h.Wait(5);
		// Five more seconds bring no second payment.
		Assert.Equal(before + win, Money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void AutoSpinWaitsForEachGigaWinToBeCollected()
	{
		Host h = InWorld(42);
		Input.HoldKey(KeyCode.F1, true);
		h.Tap("auto spin 5");
		for (int k = 0; k < 2; k++)
		{
			// Waits up to 1200 steps, 20 s, for each giga win.
			for (int i = 0; i < 1200 && GameObject.FindGameObjectWithTag("giga win") == null; i++) h.Wait(1f / 60);
			int win = GameObject.FindGameObjectWithTag("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto;
			Assert.True(win > 0);
			int spins = Pref("game_enter_spins");
			h.Wait(8);
			// No new spin starts for 8 s while the giga win is open, and only one giga win object
			// exists.
			Assert.Equal(spins, Pref("game_enter_spins"));
			Assert.Single(EngineHost.Objects, g => g != null && g.tag == "giga win");
			int before = Money;
			h.Tap("giga win collect");
			// the next auto spin may already have taken its bet
			Assert.Equal(before + win - 20 * (Pref("game_enter_spins") - spins), Money);
		}
		Input.HoldKey(KeyCode.F1, false);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void EnoughXpOffersTheLevelUpThatGivesLevelCoinsAndFreeSpins()
	{
		Host h = InWorld(50);
		GameObject window = GameObject.Find("level_up");
		// Three spins at level 0, 5 xp each, give 15.
		for (int k = 0; k < 3; k++) { h.Tap("start spin"); WaitSpinEnd(h); }
		Assert.Equal(15, Pref("spin_counter"));
		Assert.Equal(0, window.GetComponent<goTo2>().state);
		h.Tap("start spin");
		Assert.Equal(20, Pref("spin_counter"));
		// The fourth spin reaches 20, and the level-up window opens during it.
		Assert.Equal(1, window.GetComponent<goTo2>().state);
		WaitSpinEnd(h);
		int money = Money;
		h.Tap("levelup");
		Assert.Equal(1, Pref("level"));
		// The level-up gives 2500 coins and 10 free spins; the shown level is "2" for saved level
		// 1.
		Assert.Equal(money + 2500, Money);
		Assert.Equal(10, Pref("FREE SPINS COUNTER"));
		Assert.Equal("2", Text("txt_level"));
		Assert.Equal(0, window.GetComponent<goTo2>().state);
		Assert.Equal(80, Pref("levelup_req_spins_1"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void TwelveHourLevelUpFillsTheBarOnceIn12Hours()
	{
		Host h = InWorld(50);
		// the bonus screen (as its hint's button opens it) holds the 12 h level-up
		h.Tap("close napoveda bonus");
		h.Wait(1);
		// Fills the bar to the 20 that level 0 needs.
		h.Tap("12h levelup");
		Assert.Equal(20, Pref("spin_counter"));
		h.Tap("start spin");
		Assert.Equal(1, GameObject.Find("level_up").GetComponent<goTo2>().state);
		WaitSpinEnd(h);
		h.Wait(1);
		h.Tap("levelup");
		Assert.Equal(1, Pref("level"));
		h.Tap("close napoveda bonus");
		h.Wait(1);
		h.Tap("12h levelup");
		// Stays at the 25 reached (20 plus the spin's 5), because the 12 h level-up works once in
		// 12 hours.
		Assert.Equal(25, Pref("spin_counter"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}
}
