using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The daily bonus, quests, bonus screen, boosts, ad offers, tap events,
/// collectables, statistics graph.</summary>
public class BonusTests
{
	static int Money { get { return PlayerPrefs.GetInt("money"); } }

	/// <summary>A player who has seen the first hints: nothing covers the screen.</summary>
	static Host Returning()
	{
		Host h = new Host(null);
		foreach (string k in new[] { "napoveda_extra", "napoveda_hourly", "napoveda_quests", "napoveda_opened_quests",
			"napoveda_start_game", "napoveda_open_boost", "napoveda_wheel_of_fortune" })
			PlayerPrefs.SetInt(k, 2);
		h.Key(KeyCode.F7);
		h.Wait(1);
		return h;
	}

	/// <summary>Into a machine and back to the lobby (where the daily window opens when ready).</summary>
	static void MachineAndBack(Host h)
	{
		h.Tap("open_world_50");
		h.Wait(0.5f);
		h.Tap("return to menu");
		h.Wait(0.5f);
	}

	static int Window { get { return GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state; } }

	[Fact]
	public void DailyBonusPaysSevenDaysInTurnEachOnItsDayAndStartsAgain()
	{
		Host h = Returning();
		int[] pay = { 1000, 1500, 2500, 1000, 1500, 2500, 5000, 1000 };
		for (int day = 1; day <= 8; day++)
		{
			int n = (day - 1) % 7 + 1;
			MachineAndBack(h);
			Assert.Equal(1, Window);
			int before = Money;
			h.Tap("daily bonus " + n);
			h.Wait(2);
			Assert.Equal(before + pay[day - 1], Money);
			h.Tap("close bonus");
			// the next day's is refused today: no window, its day covered
			MachineAndBack(h);
			Assert.Equal(0, Window);
			h.Tap("daily bonus " + (n % 7 + 1));
			h.Tap("daily bonus");
			h.Wait(1);
			Assert.Equal(before + pay[day - 1], Money);
			Assert.Equal(0, Window);
			h.Key(KeyCode.F9);
			h.Wait(3.5f);
		}
		Assert.Equal(2, PlayerPrefs.GetInt("current daily bonus"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void DaySevenClaimedTappedAgainTheSameDayLandsOnNothing()
	{
		Host h = Returning();
		PlayerPrefs.SetInt("current daily bonus", 7);
		MachineAndBack(h);
		int before = Money;
		h.Tap("daily bonus 7");
		h.Wait(2);
		Assert.Equal(before + 5000, Money);
		// its window has moved off the screen: the tap lands on nothing
		StringWriter output = new StringWriter();
		h.Run(new StringReader("tap daily bonus 7\nwait 2\n"), output);
		Assert.Contains("tap daily bonus 7: not on the screen", output.ToString());
		Assert.Equal(before + 5000, Money);
	}

	static string Card(int i, string part)
	{
		return GameObject.Find("openup_quest" + i).transform.Find(part).GetComponent<TextMesh>().text;
	}

	static int Quests { get { return GameObject.Find("quests_screen").GetComponent<scale_by_state>().state; } }

	static string Slot(int i) { return PlayerPrefs.GetString("player_quest" + i); }

	/// <summary>Closes the hints on the screen one after another, as a player taps them away.</summary>
	/// <summary>Closes what covers the screen one after another, as a player taps it away: the
	/// hints in front, then the shop that the coins hint opens.</summary>
	static void CloseHints(Host h)
	{
		for (int k = 0; k < 10; k++)
		{
			GameObject hint = EngineHost.Objects.FirstOrDefault(g => g.tag == "napoveda");
			if (hint != null) h.Tap(hint.GetComponent<Button>().akciaPoKliknuti);
			else if (GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 1) h.Tap("close purchace");
			else return;
			h.Wait(1.5f);
		}
	}

	[Fact]
	public void QuestsFirstThreeTickedCompletedAbandonedAndRefilled()
	{
		Host h = new Host(null);
		h.Key(KeyCode.F7);
		h.Wait(1);
		MachineAndBack(h);
		// the first daily bonus leads a new player through the hints to the quests
		h.Tap("daily bonus 1");
		h.Wait(2);
		CloseHints(h);
		Assert.Equal(1, Quests);
		Assert.Equal(new[] { "23", "4", "21" }, new[] { Slot(1), Slot(2), Slot(3) });
		Assert.Contains("txt_plnenie: 0 / 7", h.Show());
		h.Tap("close bonus");
		h.Wait(1);
		Assert.Equal(0, Quests);

		// in a machine the quests open from their button; abandoning waits for its timer, then the
		// first one abandoned brings quest 2
		// the last hint leads into the first world
		CloseHints(h);
		Assert.False(GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled);
		h.Tap("open quests");
		h.Wait(1);
		Assert.Equal(1, Quests);
		h.Tap("abadon quest0");
		Assert.Equal("23", Slot(1));
		h.Key(KeyCode.F12);
		h.Wait(3.5f);
		h.Tap("close bonus");
		h.Tap("open quests");
		h.Wait(1);
		h.Tap("abadon quest0");
		Assert.Equal(new[] { "2", "4", "21" }, new[] { Slot(1), Slot(2), Slot(3) });
		Assert.Equal("FIND 5\nMEGA SYMBOLS", Card(1, "txt_nadpis"));
		h.Tap("abadon quest2");
		Assert.Equal("21", Slot(3));
		h.Tap("close bonus");
		h.Wait(1);
		Assert.Equal(0, Quests);
		h.Tap("return to menu");

		// play ticks the quests it names: A (every held one) completes "FIND 5 MEGA SYMBOLS" with
		// its reward and popup, and the quest timer (ready since F12) fills its place
		int before = Money;
		Input.HoldKey(KeyCode.A, true);
		h.Wait(6f / 60f);
		Input.HoldKey(KeyCode.A, false);
		h.Wait(0.5f);
		Assert.Equal(before + 1000, Money);
		Assert.Contains("qc_txt_nadpis: FIND 5 | MEGA SYMBOLS", h.Show());
		Assert.Contains("txt_money: " + Money, h.Show());
		Assert.Equal(3, ALL.QUESTS_MANAGER_LINK.player_current_quests.Count);
		Assert.Equal(6, PlayerPrefs.GetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[4]));

		// the completed quest's slot was filled while the cards closed up: a card's abandon swaps
		// the quest on that card
		List<int> cards = new List<int>(ALL.QUESTS_MANAGER_LINK.player_current_quests);
		Assert.NotEqual("" + cards[2], Slot(3));
		for (int i = 0; i < 31; i++) h.Key(KeyCode.F11);
		h.Tap("open_world_50");
		h.Wait(1);
		h.Tap("open quests");
		h.Wait(1);
		h.Tap("abadon quest2");
		Assert.Equal(3, ALL.QUESTS_MANAGER_LINK.player_current_quests.Count);
		Assert.Equal(cards.Take(2), ALL.QUESTS_MANAGER_LINK.player_current_quests.Take(2));
		Assert.DoesNotContain("" + cards[2], new[] { Slot(1), Slot(2), Slot(3) });
		h.Tap("close bonus");
		h.Wait(1);
		h.Tap("return to menu");
		h.Wait(1);

		// a minigame ticks "PLAY 7 MINI GAMES" to 7 / 7: done and paid
		h.Tap("wheel of fortune timed");
		h.Wait(0.5f);
		Assert.Equal(before + 1000 + 2000, Money);
		Assert.Contains("qc_txt_nadpis: PLAY 7 | MINI GAMES", h.Show());
		Assert.Equal(2, ALL.QUESTS_MANAGER_LINK.player_current_quests.Count);

		// the next quest comes when the quest timer is ready again
		h.Wait(61);
		Assert.Equal(2, ALL.QUESTS_MANAGER_LINK.player_current_quests.Count);
		h.Key(KeyCode.F12);
		h.Wait(61);
		Assert.Equal(3, ALL.QUESTS_MANAGER_LINK.player_current_quests.Count);
		Assert.DoesNotContain("", new[] { Slot(1), Slot(2), Slot(3) });
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void AQuestCompletedWhileTheQuestsAreOpenClosesUpTheirCards()
	{
		Host h = Returning();
		PlayerPrefs.SetInt("level", 2);
		PlayerPrefs.SetString("player_quest1", "21");
		PlayerPrefs.SetString("player_quest2", "4");
		PlayerPrefs.SetString("player_quest3", "0");
		PlayerPrefs.SetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[21], 99);
		EngineHost.LoadScene(0);
		EngineHost.Frame();
		PlayerPrefs.SetInt("money", 100000);
		// the abandon timer ready
		for (int i = 0; i < 31; i++) h.Key(KeyCode.F11);
		h.Wait(1.5f);
		h.Tap("open_world_" + SLOT_WORLDS_MANAGER.daily_world_index);
		h.Tap("open quests");
		h.Wait(1);
		// the spin completes the day's world quest
		h.Tap("start spin");
		h.Wait(6);
		List<int> quests = ALL.QUESTS_MANAGER_LINK.player_current_quests;
		Assert.Equal(new List<int> { 4, 0 }, quests);
		Assert.Equal(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[4], Card(1, "txt_nadpis"));
		// the emptied card swaps nothing; the second card swaps the quest it shows
		h.Tap("abadon quest2");
		Assert.Equal(new List<int> { 4, 0 }, quests);
		h.Tap("abadon quest1");
		Assert.Equal(4, quests[0]);
		Assert.DoesNotContain(0, quests);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	static int State(string popup) { return GameObject.Find(popup).GetComponent<scale_by_state>().state; }

	[Fact]
	public void BonusScreenOpensItselfInTheLobbyAfterThirtySpins()
	{
		Host h = Returning();
		PlayerPrefs.SetInt("level", 1);
		PlayerPrefs.SetInt("spin_counter", 30);
		// coins for more than one spin, so the shop does not open
		for (int i = 0; i < 3; i++) h.Key(KeyCode.F6);
		h.Wait(3);
		Assert.Equal(0, State("bonus_screen"));
		h.Tap("open_world_50");
		h.Tap("start spin");
		h.Wait(8);
		Assert.Equal(31, PlayerPrefs.GetInt("spin_counter"));
		Assert.Equal(0, State("bonus_screen"));
		h.Tap("return to menu");
		h.Wait(1.5f);
		// the daily window (its day ready) comes first; the bonus screen waits until it is taken
		Assert.Equal(1, Window);
		Assert.Equal(0, State("bonus_screen"));
		h.Tap("daily bonus 1");
		h.Wait(2);
		Assert.Equal(0, Window);
		Assert.Equal(1, State("bonus_screen"));
		Assert.Contains("txt_h: Ready", h.Show());
		// its daily row opens the daily window once the next day is ready
		h.Key(KeyCode.F9);
		h.Wait(1);
		h.Tap("daily bonus");
		h.Wait(1);
		Assert.Equal(1, Window);
		// its quests row opens the quests with their progress
		h.Tap("open bonus");
		h.Wait(1);
		Assert.Equal(1, Quests);
		h.Tap("close bonus");
		h.Wait(1);
		Assert.Equal(0, Quests);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	static bool ForcedOfferShown { get { return GameObject.Find("button_forced_bonus_adv").GetComponent<BoxCollider>().enabled; } }

	/// <summary>Waits (at most 200 s) for the forced bonus offer to show, then takes it.</summary>
	static void TakeForcedOffer(Host h)
	{
		for (int i = 0; i < 200 && !ForcedOfferShown; i++) h.Wait(1);
		Assert.True(ForcedOfferShown);
		h.Tap("forced bonus adv");
		h.Wait(1);
		Assert.False(ForcedOfferShown);
	}

	/// <summary>Taps an offer's YES and watches the advert; an advert that did not open ("TRY
	/// AGAIN") is tapped once more, as a player does (the first short one is only being loaded).</summary>
	static void Watch(Host h, string yes, System.Func<bool> paid)
	{
		for (int i = 0; i < 2 && !paid(); i++)
		{
			h.Tap(yes);
			h.Wait(2);
		}
	}

	static bool Ready(string timer) { return GameObject.Find(timer).GetComponent<DateTime_CHECKER>().ready_to_action; }

	[Fact]
	public void ForcedBonusOffersGiveWhatTheirAdGivesOrWaitWhenNotNow()
	{
		Host h = Returning();
		// the first offers come in a fixed order: XP boost, unlock minigame, 2x wins
		TakeForcedOffer(h);
		Assert.Equal(1, State("ACTION_XP_BOOST"));
		Watch(h, "ACTION XP BOOST YES", () => PlayerPrefs.GetInt("XP BOOST COUNTER") > 0);
		Assert.Equal(50, PlayerPrefs.GetInt("XP BOOST COUNTER"));
		Assert.Equal(0, State("ACTION_XP_BOOST"));
		Assert.False(Ready("ACTION_XP_BOOST"));

		TakeForcedOffer(h);
		Assert.Equal(1, State("ACTION_UNLOCK_MINIGAME"));
		h.Tap("ACTION UNLOCK MINIGAME NOT NOW");
		h.Wait(1);
		Assert.Equal(0, State("ACTION_UNLOCK_MINIGAME"));
		Assert.False(Ready("ACTION_UNLOCK_MINIGAME"));
		Assert.Equal(0, PlayerPrefs.GetInt("SECRET MINIGAME COUNTER"));

		TakeForcedOffer(h);
		Assert.Equal(1, State("ACTION_2X_WINS"));
		Watch(h, "ACTION 2X WINS YES", () => PlayerPrefs.GetInt("2X WINS COUNTER") > 0);
		Assert.Equal(5, PlayerPrefs.GetInt("2X WINS COUNTER"));
		Assert.Equal(3, PlayerPrefs.GetInt("TOP RIGHT ADV WATCHED"));

		// the boosts taken show in the machine, and a tap shows how many are left
		h.Tap("open_world_50");
		h.Wait(1);
		Assert.Equal(1, GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state);
		Assert.Equal(0, GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state);
		h.Tap("shouw count 2x wins");
		Assert.Contains("reward_boom_prefab(Clone): 5", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void LevelUpOfferFillsTheLevelAndUnlocksNoSecretMinigame()
	{
		// past the five fixed offers they come at random: each is declined until the level-up shows
		Host h = Returning();
		PlayerPrefs.SetInt("TOP RIGHT ADV WATCHED", 5);
		string[] offers = { "ACTION_XP_BOOST", "ACTION_2X_LUCK", "ACTION_2X_WINS", "ACTION_FREE_SPINS", "ACTION_HYPER_SPINS",
			"ACTION_UNLOCK_MINIGAME", "ACTION_UNLOCK_NEW_WORLD" };
		for (int n = 0; n < 100 && State("ACTION_LEVELUP") == 0; n++)
		{
			TakeForcedOffer(h);
			foreach (string a in offers.Where(a => State(a) == 1)) h.Tap(a.Replace('_', ' ') + " NOT NOW");
			h.Wait(1);
		}
		Watch(h, "ACTION LEVELUP YES", () => PlayerPrefs.GetInt("spin_counter") > 0);
		Assert.Equal(PlayerPrefs.GetInt("levelup_req_spins_" + PlayerPrefs.GetInt("level")), PlayerPrefs.GetInt("spin_counter"));
		Assert.Equal(0, PlayerPrefs.GetInt("SECRET MINIGAME COUNTER"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	static int CurrentBoost { get { return PlayerPrefs.GetInt("current boost"); } }

	static bool Minigame { get { return GameObject.FindGameObjectWithTag("minigame") != null; } }

	/// <summary>Plays a boost's minigame (the roll game or the many chests) to its end, the extra
	/// chest declined.</summary>
	static void PlayOut(Host h)
	{
		if (Object.FindObjectOfType<ROLL_MANAGER>() != null)
		{
			h.Tap("start roll game");
			h.Wait(9);
			h.Tap("open rollchest1");
		}
		else
			for (int c = 1; c <= 3 && Minigame; c++) h.Tap("chestky " + c);
		h.Wait(2.5f);
		if (State("ACTION_EXTRA_CHEST") == 1) h.Tap("ACTION EXTRA CHEST NOT NOW");
		for (int t = 0; t < 40 && Minigame; t++) h.Wait(0.25f);
	}

	[Fact]
	public void BoostLadderPaysInTurnOneAdvertEachAndStartsAgainAfterTheSeventh()
	{
		Host h = Returning();
		PlayerPrefs.SetInt("level", 1);
		PlayerPrefs.SetInt("spin_counter", 31);
		int[] pay = { 500, 500, 0, 500, 500, 1000, 0 };
		for (int i = 1; i <= 7; i++)
		{
			if (i == 1 || pay[i - 2] == 0)
			{
				// the bonus screen (back by itself on the title screen) opens the ladder
				h.Wait(1.5f);
				Assert.Equal(1, State("bonus_screen"));
				h.Tap("open boost");
				h.Wait(1.5f);
				Assert.Equal(1, GameObject.Find("boost_screen").GetComponent<goTo2>().state);
				// the bonus screen does not come back behind the ladder
				Assert.Equal(0, State("bonus_screen"));
			}
			// the next one stays covered
			if (i < 7)
			{
				h.Tap("boost " + (i + 1));
				h.Wait(1);
				Assert.Equal(i - 1, CurrentBoost);
			}
			int before = Money;
			bool game = Minigame;
			Watch(h, "boost " + i, () => CurrentBoost != i - 1);
			Assert.Equal(before + pay[i - 1], Money);
			if (pay[i - 1] == 0)
			{
				Assert.True(Minigame && !game || game);
				Assert.Equal(0, GameObject.Find("boost_screen").GetComponent<goTo2>().state);
				// nor over the rung's minigame: it waits for the game's end
				h.Wait(1.5f);
				Assert.Equal(0, State("bonus_screen"));
				PlayOut(h);
				Assert.False(Minigame);
			}
		}
		Assert.Equal(0, CurrentBoost);
		Assert.Equal(1, PlayerPrefs.GetInt("boost done seven"));
		Assert.Equal(0, Enumerable.Range(1, 7).Sum(i => PlayerPrefs.GetInt("boost " + i)));
		h.Wait(1.5f);
		h.Tap("open boost");
		h.Wait(1);
		h.Tap("close boost");
		h.Wait(1);
		Assert.Equal(0, GameObject.Find("boost_screen").GetComponent<goTo2>().state);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	static bool Tile(string action)
	{
		return GameObject.Find("POSUV_SVETOV").GetComponentsInChildren<Button>().Any(b => b.akciaPoKliknuti == action);
	}

	[Fact]
	public void LobbyAdTilesAndFreeCoinsPayTheirCoinsOnce()
	{
		Host h = Returning();
		// the lobby's advert tiles: one at a time, the biggest whose timer is ready
		Assert.True(Tile("open_world_ACTION_LOBBY_500"));
		int before = Money;
		h.Tap("open_world_ACTION_LOBBY_500");
		Assert.Equal(before + 500, Money);
		Assert.False(Tile("open_world_ACTION_LOBBY_500"));
		// an offer whose timer is not ready has no tile: its tap pays nothing
		h.Tap("open_world_ACTION_LOBBY_750");
		Assert.Equal(before + 500, Money);
		// (the day's bonus first, its window opens on the way back)
		MachineAndBack(h);
		h.Tap("daily bonus 1");
		h.Wait(2);
		before += 1000;
		for (int i = 0; i < 12; i++) h.Key(KeyCode.F12);
		h.Wait(1);
		MachineAndBack(h);
		Assert.True(Tile("open_world_ACTION_LOBBY_1000"));
		Assert.False(Tile("open_world_ACTION_LOBBY_500"));
		h.Tap("open_world_ACTION_LOBBY_1000");
		Assert.Equal(before + 1500, Money);
		for (int i = 0; i < 9; i++) h.Key(KeyCode.F12);
		h.Wait(1);
		MachineAndBack(h);
		Assert.True(Tile("open_world_ACTION_LOBBY_750"));
		h.Tap("open_world_ACTION_LOBBY_750");
		Assert.Equal(before + 2250, Money);

		// the machine's free coins offer: its picture tells 100; one tap, then it is gone
		h.Tap("open_world_50");
		h.Wait(0.5f);
		Assert.True(GameObject.Find("button_free_spins").GetComponent<BoxCollider>().enabled);
		h.Tap("free spins");
		Assert.Equal(before + 2350, Money);
		Assert.False(GameObject.Find("button_free_spins").GetComponent<BoxCollider>().enabled);
		h.Tap("free spins");
		Assert.Equal(before + 2350, Money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void MoneyTapEventCountsTheTapsUpToFiftyAndPaysWhatItShows()
	{
		Host h = Returning();
		h.Tap("open_world_50");
		// the fifth money fragment a spin finds starts the event (SLOTS invokes this); the taps
		// stop counting at 50
		ALL.SLOTS_LINK.delayed_money_event_start();
		h.Wait(0.5f);
		PlayerPrefs.SetInt("tap_money", 49);
		h.Tap("tap money speedup");
		h.Tap("tap money speedup");
		Assert.Equal(50, PlayerPrefs.GetInt("tap_money"));
		Assert.Contains("txt_info: 2500 TAP = 2500x", h.Show());
		int before = Money;
		h.Wait(8);
		Assert.Equal(before + 2550, Money);
		Assert.Contains("tap_money_reward_text: +2550 COINS", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void FullSetOfCollectablesGivesItsAwardOnce()
	{
		Host h = Returning();
		h.Tap("open_world_50");
		// a spin that completes the soccer set shows its award (2x experience)
		ALL.FX_MANAGER_LINK.fx_b_collectables_soccer = true;
		h.Wait(1);
		h.Tap("AWARD COLLECTABLES");
		Assert.Equal(50, PlayerPrefs.GetInt("XP BOOST COUNTER"));
		Assert.Equal(1, GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state);
		h.Tap("AWARD COLLECTABLES");
		Assert.Equal(50, PlayerPrefs.GetInt("XP BOOST COUNTER"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void StatisticsGraphDrawsMoneyFromItsPointAndTopsMoneyUpWhenAsked()
	{
		Host h = Returning();
		STATISTIKA st = GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>();
		System.Func<List<GameObject>> points = () => EngineHost.Objects.Where(g => g.transform.parent == st.transform).ToList();
		h.Wait(1);
		Assert.Empty(points());
		st.enabled = true;
		h.Wait(1);
		Assert.InRange(points().Count, 10, 20);
		Assert.All(points(), p => Assert.Equal("bod(Clone)", p.name));
		Assert.Equal("20", points()[0].transform.Find("txt").GetComponent<TextMesh>().text);
		st.never_run_out_of_money = true;
		h.Wait(0.1f);
		Assert.Equal(4020, Money);
		h.Wait(1);
		Assert.Equal(4020, Money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}
}
