/*
 * Drives each minigame through a Host that taps named objects and advances simulated time, then
 * checks payouts against the "money" pref and the state of scene objects. InWorld prepares a
 * machine with one free play and stores the game's name in the static field playing. Enter reads
 * that field, so InWorld must run first for the same game. Enter opens the stake popup, picks an
 * option and returns its stake, and Game, WaitEnd and Throw treat a manager that has left the
 * scene as a finished game. Most tests replay rounds, up to a cap, until every outcome they track
 * has happened once, then assert all flags and no engine exceptions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The minigames, entered from a machine, played to a payout or a loss.</summary>
public class MinigameTests
{
	/// <summary>
	/// Reads the pref afresh on every call, so a value captured before a tap can be compared with a
	/// later read.
	/// </summary>
	static int Money { get { return PlayerPrefs.GetInt("money"); } }

	/// <summary>A new player with about 5000 coins (F7, F6) in world 50 (open to a new player), with one free play of the
	/// game waiting on the machine's minigame button.</summary>
	static Host InWorld(string game)
	{
		// Stored before anything else because Enter builds its FREE_MINIGAME key from this name.
		playing = game;
		Host h = new Host(null);
		h.Wait(1);
		h.Key(KeyCode.F7);
		for (int i = 0; i < 12; i++) h.Key(KeyCode.F6);
		// Set before the world opens. Once inside the machine, Enter follows the same set with
		// refresh_show_minigames before relying on the button.
		PlayerPrefs.SetInt("FREE_MINIGAME_" + game, 1);
		h.Tap("open_world_50");
		h.Wait(1);
		return h;
	}

	/// <summary>
	/// i is 1-based and matches the option1..option3 children, which are the three stakes the popup
	/// offers.
	/// </summary>
	static string Option(int i)
	{
		return GameObject.Find("minigame_risk").transform.Find("option" + i + "/txt").GetComponent<TextMesh>().text;
	}

	/// <summary>
	/// Shared between InWorld and Enter. Because it is static, each test that calls Enter must call
	/// InWorld first, or Enter tops up the wrong game's free play.
	/// </summary>
	static string playing;

	/// <summary>Opens the stake popup (with one more free play of the game, as a landed icon gives,
	/// once the last is used), picks option i and returns the stake it showed.</summary>
	static int Enter(Host h, int i = 1)
	{
		// Tops up only when no play is left, so the first Enter after InWorld uses the free play
		// that InWorld set.
		if (PlayerPrefs.GetInt("FREE_MINIGAME_" + playing) <= 0)
		{
			PlayerPrefs.SetInt("FREE_MINIGAME_" + playing, 1);
			// The machine re-reads the pref here so the button returns, and the half-second wait
			// lets it come back on screen before the tap.
			ALL.SLOTS_LINK.refresh_show_minigames();
			h.Wait(0.5f);
		}
		h.Tap("minigame risk choose popup");
		// Read before the tap that picks the option, while the popup still shows its labels.
		int stake = int.Parse(Option(i));
		h.Tap("minigame risk choose " + i);
		h.Wait(0.5f);
		return stake;
	}

	/// <summary>
	/// Returns null once the manager object is gone, which WaitEnd and the test loops read as the
	/// end of the game.
	/// </summary>
	static T Game<T>() where T : MonoBehaviour { return Object.FindObjectOfType<T>(); }

	/// <summary>Waits (at most s seconds) until the game's manager is gone: the game ended.</summary>
	static bool WaitEnd<T>(Host h, float s = 8) where T : MonoBehaviour
	{
		// Polls every quarter second, so the default 8 seconds gives 32 checks. The check after
		// the loop catches an end that happens during the last wait.
		for (float t = 0; t < s; t += 0.25f)
		{
			if (Game<T>() == null) return true;
			h.Wait(0.25f);
		}
		return Game<T>() == null;
	}

	/// <summary>
	/// Tests read state 1 as shown and 0 as hidden.
	/// </summary>
	static int Popup(string name) { return GameObject.Find(name).GetComponent<scale_by_state>().state; }

	/// <summary>
	/// The tests compare this state with rung counts from 0 to 3.
	/// </summary>
	static int Rung(string marker) { return GameObject.Find(marker).GetComponent<goTo2>().state; }

	/// <summary>
	/// int.Parse throws if the label is not a bare integer, so this only suits labels that show a
	/// plain number.
	/// </summary>
	static int Txt(string name) { return int.Parse(GameObject.Find(name).GetComponent<TextMesh>().text); }

	// ------------------------------------------------------------------ entering

	[Fact]
	public void StakeFromThePopupIsChargedOnceAndClosingChargesNothing()
	{
		Host h = InWorld("CARDS");
		int money = Money;
		// The popup is opened by hand here, not through Enter, so that closing it can be checked
		// before any stake is taken.
		h.Tap("minigame risk choose popup");
		Assert.Equal(1, Popup("minigame_risk"));
		Assert.Equal("CHOOSE BET & WIN " + SLOTS.MINIGAME_CARDS_AVG_MULTIPLIER, GameObject.Find("minigame_risk").transform.Find("txt_nadpis").GetComponent<TextMesh>().text);
		// Each option is a share of the money rounded down to a hundred by integer division. With
		// 5040 coins, 5040/10/100*100 = 500, 5040/4 = 1260 gives 1200, and 5040*3/4 = 3780 gives
		// 3700.
		Assert.Equal(new[] { "" + (money / 10 / 100 * 100), "" + (money / 4 / 100 * 100), "" + (money * 3 / 4 / 100 * 100) },
			new[] { Option(1), Option(2), Option(3) });
		h.Tap("minigame risk choose popup close");
		h.Wait(0.5f);
		Assert.Equal(0, Popup("minigame_risk"));
		Assert.Equal(money, Money);
		Assert.Null(Game<CARD_MANAGER>());

		// Closing did not use up the free play, so Enter does not top it up. Option 2 is the
		// quarter stake.
		int stake = Enter(h, 2);
		Assert.Equal(money - stake, Money);
		// The stake is kept in this pref while the game runs.
		Assert.Equal(stake, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL"));
		Assert.Equal(0, PlayerPrefs.GetInt("FREE_MINIGAME_CARDS"));
		Assert.Equal(0, GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state);
		Assert.NotNull(Game<CARD_MANAGER>());
		// The top prize label is the stake times the fourth-win multiplier.
		Assert.Equal("" + stake * SLOTS.MINIGAME_CARDS_WIN_4_MULTIPLIER, GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().text);
		h.Wait(2);
		// with no free play left the minigame button has left the screen
		h.Tap("minigame risk choose popup");
		// The popup stays closed and money is unchanged, so the second tap charged nothing.
		Assert.Equal(0, Popup("minigame_risk"));
		Assert.Equal(money - stake, Money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void FreeWheelPlayEntersWithoutStake()
	{
		Host h = InWorld("WHEEL");
		int money = Money;
		// The machine's minigame button shows the wheel's own icon.
		Assert.Same(ALL.SLOTS_LINK.minigame_icon_enter_WHEEL, GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite);
		// For the wheel, one tap enters the game directly: no stake popup opens and no money is
		// taken.
		h.Tap("minigame risk choose popup");
		Assert.NotNull(Game<WHEEL_OF_FORTUNE_MANAGER>());
		Assert.Equal(0, Popup("minigame_risk"));
		Assert.Equal(money, Money);
		Assert.Equal(0, PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ cards

	[Fact]
	public void CardsClimbOnRightGuessesEndCashesTheRungAndAWrongGuessLosesAll()
	{
		Host h = InWorld("CARDS");
		// The rounds stop early once a cash-out, a paid top rung and a loss on the fourth guess
		// have each been seen.
		bool cashed = false, top = false, lastLost = false;
		for (int n = 0; n < 80 && !(cashed && top && lastLost); n++)
		{
			// money is read after Enter has taken the stake. A loss therefore leaves it unchanged,
			// and a win adds the full prize on top of it.
			int stake = Enter(h), money = Money;
			// no cash-out before a first right guess
			h.Tap("card game end");
			// Below, this component being enabled is the sign that the game is ending. Here it
			// stays off, so the end tap did nothing.
			Assert.False(Game<CARD_MANAGER>().GetComponent<colorGoTo_all_sprites_inside>().enabled);
			for (int rung = 0; Game<CARD_MANAGER>() != null; rung++)
			{
				// Kept from before the wait, because the manager may already be destroyed when the
				// guess resolves.
				CARD_MANAGER game = Game<CARD_MANAGER>();
				// Guesses alternate: red on even rungs, black on odd ones.
				h.Tap(rung % 2 == 0 ? "card game red" : "card game black");
				// the card turned (red 0, black 1 as guessed) shows the other colour of its value
				bool right = (game.farby[rung] + 1) % 2 == rung % 2;
				h.Wait(1.5f);
				CARD_MANAGER cm = Game<CARD_MANAGER>();
				// Either the manager has gone or its ending effect is running: in both cases the
				// round is over.
				if (cm == null || cm.GetComponent<colorGoTo_all_sprites_inside>().enabled)
				{
					// the fourth right guess pays the top rung at once; a wrong guess pays nothing
					WaitEnd<CARD_MANAGER>(h);
					Assert.True(rung == 3 || !right);
					bool won = rung == 3 && right;
					// The top rung pays six times the stake on top of the money measured after the
					// charge.
					Assert.Equal(won ? money + stake * 6 : money, Money);
					if (won) top = true;
					else if (rung == 3) lastLost = true;
					break;
				}
				// Otherwise the guess was right, and both the manager's state and the marker have
				// climbed to rung+1.
				Assert.Equal(rung + 1, cm.state);
				Assert.Equal(rung + 1, Rung("cards_selected"));
				Assert.True(right);
				// The cash-out is taken once, after the second right guess, at the prize shown by
				// vyhry_txt2. After that the manager is gone and the inner loop ends.
				if (rung == 1 && !cashed)
				{
					int prize = Txt("vyhry_txt2");
					Assert.Equal(stake * SLOTS.MINIGAME_CARDS_WIN_2_MULTIPLIER, prize);
					h.Tap("card game end");
					Assert.True(WaitEnd<CARD_MANAGER>(h));
					Assert.Equal(money + prize, Money);
					cashed = true;
				}
			}
		}
		Assert.True(cashed && top && lastLost);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ dice and coin

	/// <summary>One throw: taps the guess and waits until the manager has read the throw (and the
	/// offer or the end that a miss brings has come). True when the rung went up.</summary>
	static bool Throw<T>(Host h, string guess, string marker) where T : MonoBehaviour
	{
		// The rung is read before the tap so the result can be judged against it.
		int rung = Rung(marker);
		h.Tap(guess);
		// T is only known as a MonoBehaviour, so the public field check_dopad is read through
		// reflection. The loop waits while it is above zero, for at most 60 quarter seconds (15
		// s).
		System.Reflection.FieldInfo dopad = typeof(T).GetField("check_dopad");
		for (int i = 0; i < 60 && Game<T>() != null && (int)dopad.GetValue(Game<T>()) > 0; i++) h.Wait(0.25f);
		// The extra 1.6 s lets the offer or the end that follows a miss appear.
		h.Wait(1.6f);
		// && binds tighter than ||. The throw counts as a win when the manager stays and the
		// marker rose by one, or when the manager is gone after a throw from rung 3, because the
		// fourth win pays and ends at once.
		return Game<T>() != null && Rung(marker) == rung + 1 || Game<T>() == null && rung == 3;
	}

	[Theory]
	[InlineData(typeof(DICE_MANAGER), "DICE", "dice game")]
	[InlineData(typeof(COIN_MANAGER), "COIN", "coin game")]
	public void OddEvenWinsClimbRungFourPaysAtOnceEndCashesOutAndAMissOffersAnExtraThrow(System.Type manager, string game, string action)
	{
		// The manager arrives as a System.Type, so the generic OddEven is closed over it through
		// reflection. Any assertion failure inside it surfaces wrapped in a
		// TargetInvocationException.
		typeof(MinigameTests).GetMethod("OddEven", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
			.MakeGenericMethod(manager).Invoke(null, new object[] { game, action });
	}

	static void OddEven<T>(string game, string action) where T : MonoBehaviour
	{
		Host h = InWorld(game);
		bool cashed = false, top = false, declined = false;
		// This game gets up to 120 rounds to see a cash-out, a paid top rung and a declined offer.
		for (int n = 0; n < 120 && !(cashed && top && declined); n++)
		{
			int stake = Enter(h), money = Money;
			// As for the cards, the top label is six times the stake.
			Assert.Equal(stake * 6, Txt("vyhry_txt4"));
			// no cash-out before a first win
			h.Tap(action + " end");
			Assert.False(Game<T>().GetComponent<colorGoTo_all_sprites_inside>().enabled);
			while (Game<T>() != null)
			{
				int rung = Rung("dicewin_selected");
				// The prize is read before the throw, and only at rung 3, because a fourth win
				// ends the game and its label may then be gone.
				int prize = rung < 3 ? 0 : Txt("vyhry_txt4");
				// The guess alternates between odd and even from one round to the next.
				if (Throw<T>(h, action + (n % 2 == 0 ? " odd" : " even"), "dicewin_selected"))
				{
					if (rung == 3)
					{
						// rung 4 is paid at once
						Assert.True(WaitEnd<T>(h));
						Assert.Equal(money + prize, Money);
						top = true;
					}
					else if (!cashed)
					{
						// rung is the value from before the throw, so a win from rung 0 cashes the
						// prize in vyhry_txt1.
						prize = Txt("vyhry_txt" + (rung + 1));
						h.Tap(action + " end");
						Assert.True(WaitEnd<T>(h));
						Assert.Equal(money + prize, Money);
						cashed = true;
					}
				}
				else
				{
					// Any miss opens the extra-throw offer. The coin game uses the same popup.
					Assert.Equal(1, Popup("ACTION_EXTRA_DICE"));
					h.Tap("ACTION EXTRA DICE NOT NOW");
					Assert.True(WaitEnd<T>(h));
					Assert.Equal(0, Popup("ACTION_EXTRA_DICE"));
					// Declining pays nothing, even when rungs were climbed earlier in the round.
					Assert.Equal(money, Money);
					declined = true;
				}
			}
		}
		Assert.True(cashed && top && declined);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void CoinLandsEitherSideAndPaysTheGuessOfThatSide()
	{
		Host h = InWorld("COIN");
		bool eagle = false, liberty = false;
		// Always 20 rounds, with no early exit.
		for (int n = 0; n < 20; n++)
		{
			Enter(h);
			bool won = Throw<COIN_MANAGER>(h, "coin game odd", "dicewin_selected");
			string shown = h.Show();
			// Exactly one of the two side names is shown.
			Assert.True(shown.Contains("EAGLE") != shown.Contains("LIBERTY"));
			// odd wins on LIBERTY (side 1), loses on EAGLE (side 2)
			Assert.Equal(shown.Contains("LIBERTY"), won);
			liberty |= won;
			eagle |= !won;
			// A win at the first rung is cashed out. A miss answers the offer instead, so both
			// paths end the game.
			if (won) h.Tap("coin game end");
			else h.Tap("ACTION EXTRA DICE NOT NOW");
			Assert.True(WaitEnd<COIN_MANAGER>(h));
			h.Wait(3);
		}
		Assert.True(eagle && liberty);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ many chests

	[Fact]
	public void ManyChestsPayTheirTotalOfferAnExtraChestWhenPoorAndTheCurseEndsWithNothing()
	{
		Host h = InWorld("MANY_CHESTS");
		bool paid = false, offered = false, cursed = false;
		for (int n = 0; n < 60 && !(paid && offered && cursed); n++)
		{
			Enter(h);
			// Read after Enter, so the stake has already been taken.
			int money = Money;
			Assert.Equal(5000, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL"));
			Assert.Equal("0/3 Chests Opened", GameObject.Find("win_txt").GetComponent<TextMesh>().text);
			// the extra chest offer's answers take no tap before it is offered
			if (n == 0)
			{
				h.Tap("ACTION EXTRA CHEST NOT NOW");
				h.Wait(2);
				Assert.Equal(0, Popup("ACTION_EXTRA_CHEST"));
			}
			// Taps chestky 3, 7 and 11 (4c-1 for c = 1 to 3), and stops early once the total label
			// reads Cursed Skull.
			for (int c = 1; c <= 3 && GameObject.Find("win_txt2").GetComponent<TextMesh>().text != "Cursed Skull"; c++)
				h.Tap("chestky " + (4 * c - 1));
			// Both labels are read before the 2.5 s wait.
			string total = GameObject.Find("win_txt2").GetComponent<TextMesh>().text;
			string opened = GameObject.Find("win_txt").GetComponent<TextMesh>().text;
			h.Wait(2.5f);
			if (total == "Cursed Skull")
			{
				Assert.True(WaitEnd<MANY_CHESTS_MANAGER>(h));
				Assert.Equal(money, Money);
				cursed = true;
				continue;
			}
			Assert.Equal("3/3 Chests Opened", opened);
			// The number after the last '=' is the win: a total ending in "= 1200" gives 1200.
			int win = int.Parse(total.Split('=').Last().Trim());
			// A win above 800 is paid straight away. At 800 or below, the extra-chest offer comes
			// first, and declining it still pays the win.
			if (win > 800)
			{
				Assert.True(WaitEnd<MANY_CHESTS_MANAGER>(h));
				Assert.Equal(money + win, Money);
				paid = true;
			}
			else
			{
				Assert.Equal(1, Popup("ACTION_EXTRA_CHEST"));
				h.Tap("ACTION EXTRA CHEST NOT NOW");
				Assert.True(WaitEnd<MANY_CHESTS_MANAGER>(h));
				Assert.Equal(money + win, Money);
				offered = true;
			}
		}
		Assert.True(paid && offered && cursed);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ roll, shell, treasure

	[Fact]
	public void RollChestsTurnThenAPickPaysOrOffersOneMore()
	{
		Host h = InWorld("ROLL");
		bool won = false, missed = false;
		for (int n = 0; n < 40 && !(won && missed); n++)
		{
			int stake = Enter(h), money = Money;
			// The label shows the prize: three times the stake.
			Assert.Equal(stake * 3, Txt("win_txt"));
			// Before the start, a tapped chest stays disabled.
			h.Tap("open rollchest1");
			Assert.False(GameObject.Find("rollchest1").GetComponent<Button>().enabled);
			// The position is stored so the test can check that the chests moved during the turn.
			Vector3 at = GameObject.Find("rollchest1").transform.position;
			h.Tap("start roll game");
			h.Wait(4);
			Assert.NotEqual(at, GameObject.Find("rollchest1").transform.position);
			// While the chests turn, no choose prompt is shown. Five seconds later the buttons are
			// enabled again and the prompt is up.
			Assert.DoesNotContain("txt_choose_is_ready", h.Show());
			h.Wait(5);
			Assert.True(GameObject.Find("rollchest1").GetComponent<Button>().enabled);
			Assert.Contains("txt_choose_is_ready: CHOOSE A CHEST", h.Show());
			// The pick cycles through chests 1 to 5 from one round to the next.
			h.Tap("open rollchest" + (n % 5 + 1));
			h.Wait(2);
			// An open offer means the pick missed.
			if (Popup("ACTION_EXTRA_CHEST") == 1)
			{
				h.Tap("ACTION EXTRA CHEST NOT NOW");
				Assert.True(WaitEnd<ROLL_MANAGER>(h));
				Assert.Equal(money, Money);
				missed = true;
			}
			else
			{
				Assert.True(WaitEnd<ROLL_MANAGER>(h));
				Assert.Equal(money + stake * 3, Money);
				won = true;
			}
		}
		Assert.True(won && missed);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ShellsShuffleAndThePickUnderWhichTheBallLiesPays()
	{
		Host h = InWorld("SHELL");
		bool won = false, lost = false;
		for (int n = 0; n < 40 && !(won && lost); n++)
		{
			int stake = Enter(h), money = Money;
			// The label shows the prize: twice the stake.
			Assert.Equal(stake * 2, Txt("win_txt"));
			h.Tap("start shell game");
			h.Wait(6);
			SHELL_MANAGER sm = Game<SHELL_MANAGER>();
			// The ball lies under the object named shell2. Its index in shells_list after the
			// shuffle is the winning slot.
			GameObject ball = sm.shells_list.First(s => s.name == "shell2");
			int slot = sm.shells_list.IndexOf(ball);
			// A tap on shell k is judged against list index k-1, which is n%3.
			h.Tap("shell" + (n % 3 + 1));
			Assert.True(WaitEnd<SHELL_MANAGER>(h));
			if (n % 3 == slot) { Assert.Equal(money + stake * 2, Money); won = true; }
			else { Assert.Equal(money, Money); lost = true; }
		}
		Assert.True(won && lost);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void TreasurePickPaysOrAMissOffersOneMorePick()
	{
		Host h = InWorld("TREASURE");
		bool won = false, missed = false;
		for (int n = 0; n < 40 && !(won && missed); n++)
		{
			int stake = Enter(h), money = Money;
			Assert.Equal(stake * 3, Txt("win_txt"));
			// The pick cycles through chests 1 to 3 from one round to the next.
			h.Tap("chest" + (n % 3 + 1));
			h.Wait(2);
			if (Popup("ACTION_EXTRA_CHEST") == 1)
			{
				h.Tap("ACTION EXTRA CHEST NOT NOW");
				Assert.True(WaitEnd<TREASURE_MANAGER_SCRIPT>(h));
				Assert.Equal(money, Money);
				missed = true;
			}
			else
			{
				Assert.True(WaitEnd<TREASURE_MANAGER_SCRIPT>(h));
				Assert.Equal(money + stake * 3, Money);
				// the reward's label goes with its effect
				Assert.Contains("FX_treasure_game_reward_txt: " + stake * 3, h.Show());
				h.Wait(4);
				Assert.DoesNotContain("FX_treasure_game_reward_txt", h.Show());
				won = true;
			}
		}
		Assert.True(won && missed);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ wheel of fortune

	[Fact]
	public void WheelTurnsStopsOnAPrizeAndPaysItWhenTheExtraSpinIsDeclined()
	{
		Host h = InWorld("WHEEL");
		// The wheel's free play enters the game with no stake, so money is read after entering.
		h.Tap("minigame risk choose popup");
		int money = Money;
		Transform wheel = GameObject.Find("koleso").transform;
		h.Tap("wheel of fortune spin");
		h.Wait(1);
		// rotating_timer stays above zero while the wheel turns.
		Assert.True(Game<KOLESO_ROTATION_SCRIPT>().rotating_timer > 0);
		Assert.NotEqual(0f, wheel.eulerAngles.z);
		h.Wait(5);
		string shown = GameObject.Find("vyhry_txt").GetComponent<TextMesh>().text;
		// The label may end with '+', which is trimmed before parsing.
		int prize = int.Parse(shown.TrimEnd('+'));
		Assert.Contains(prize, new[] { 100, 250, 500, 1000, 150, 300, 750, 2000 });
		Assert.Equal(1, Popup("ACTION_EXTRA_WOF_SPIN"));
		// The prize is not paid until the offer is answered.
		Assert.Equal(money, Money);
		// no second spin without the advert: the dark copy covers the start button
		h.Tap("wheel of fortune spin");
		Assert.Equal(0, Game<KOLESO_ROTATION_SCRIPT>().rotating_timer);
		h.Tap("ACTION EXTRA SPIN NOT NOW");
		Assert.True(WaitEnd<WHEEL_OF_FORTUNE_MANAGER>(h));
		Assert.Equal(money + prize, Money);
		// The floating reward text shows the prize and is gone 4 s later.
		Assert.Contains("FX_wheel_of_fortune_game_reward_txt: " + prize, h.Show());
		h.Wait(4);
		Assert.DoesNotContain("FX_wheel_of_fortune_game_reward_txt", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void TimedWheelIsFreeOnceAnHourAndTheLobbyShowsTheTimeLeft()
	{
		// A bare lobby: this wheel is not reached from a machine.
		Host h = new Host(null);
		h.Wait(2);
		TextMesh timer = GameObject.Find("txt_wheel_of_fortune_timer").GetComponent<TextMesh>();
		// An empty timer text and a shown hourly sprite mark the wheel as free.
		Assert.Equal("", timer.text);
		Assert.True(GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled);
		h.Tap("wheel of fortune timed");
		Assert.NotNull(Game<WHEEL_OF_FORTUNE_MANAGER>());
		h.Wait(1.5f);
		Assert.NotEqual("", timer.text);
		Assert.False(GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled);
		h.Tap("wheel of fortune spin");
		h.Wait(6);
		h.Tap("ACTION EXTRA SPIN NOT NOW");
		Assert.True(WaitEnd<WHEEL_OF_FORTUNE_MANAGER>(h));
		// While the timer runs, the tap opens nothing.
		h.Tap("wheel of fortune timed");
		Assert.Null(Game<WHEEL_OF_FORTUNE_MANAGER>());
		h.Key(KeyCode.F12);
		h.Wait(4);
		// After F12 and a 4 s wait the timer text is empty again, so the wheel is free once more.
		Assert.Equal("", timer.text);
		// it is the lobby's: a machine has no such button
		GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);
		h.Tap("open_world_50");
		h.Wait(1);
		h.Tap("wheel of fortune timed");
		Assert.Null(Game<WHEEL_OF_FORTUNE_MANAGER>());
		h.Tap("return to menu");
		h.Wait(1);
		h.Tap("wheel of fortune timed");
		Assert.NotNull(Game<WHEEL_OF_FORTUNE_MANAGER>());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ hourly treasure

	[Fact]
	public void HourlyTreasurePaysWhatItsChestShowsAndWaitsAnHour()
	{
		// a returning player: the lobby opens the bonus screen by itself while a bonus is ready
		Host h = new Host(null);
		foreach (string k in new[] { "napoveda_extra", "napoveda_hourly", "napoveda_quests", "napoveda_opened_quests", "napoveda_start_game" })
			PlayerPrefs.SetInt(k, 2);
		PlayerPrefs.SetInt("spin_counter", 31);
		h.Wait(4);
		Assert.Equal(1, GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state);
		int money = Money;
		h.Tap("hourly bonus");
		TREASURE_MANAGER_SCRIPT tm = Game<TREASURE_MANAGER_SCRIPT>();
		// The chests were opened as the hourly reward, not as a staked minigame.
		Assert.True(tm.game_as_hourly_reward);
		// the bonus screen (its other rows still ready) stays away while the chests are up
		h.Wait(1.5f);
		Assert.Equal(0, GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state);
		h.Tap("chest2");
		// hourly_win_nahoda picks one of the three prizes: index 1 gives 1500.
		int won = new[] { 2500, 1500, 1000 }[tm.hourly_win_nahoda];
		Assert.True(WaitEnd<TREASURE_MANAGER_SCRIPT>(h));
		Assert.Equal(money + won, Money);
		// The checker is no longer ready, so the next tap opens no chests until after F12 and the
		// wait.
		Assert.False(GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().ready_to_action);
		h.Tap("hourly bonus");
		Assert.Null(Game<TREASURE_MANAGER_SCRIPT>());
		h.Key(KeyCode.F12);
		h.Wait(4);
		h.Tap("hourly bonus");
		Assert.NotNull(Game<TREASURE_MANAGER_SCRIPT>());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ the ad offers taken

	/// <summary>Taps the offer's YES until its ad shows (the first tap may only ask one to load)
	/// and the offer closes.</summary>
	static void TakeAd(Host h, string yes, string popup)
	{
		// At most three taps, one second apart, stopping as soon as the popup closes. If it is
		// still open afterwards, the assertion fails.
		for (int i = 0; i < 3 && Popup(popup) == 1; i++)
		{
			h.Tap(yes);
			h.Wait(1);
		}
		Assert.Equal(0, Popup(popup));
	}

	[Fact]
	public void TakenAdOffersGiveOneMoreThrowPickAndSpin()
	{
		// dice: after the first miss the ad gives one more throw; a second miss ends with nothing
		Host h = InWorld("DICE");
		bool extra = false;
		for (int n = 0; n < 30 && !extra; n++)
		{
			Enter(h);
			int money = Money;
			// Throws odd until a miss opens the offer, the game ends, or the marker reaches rung
			// 3.
			while (Game<DICE_MANAGER>() != null && Popup("ACTION_EXTRA_DICE") == 0 && Rung("dicewin_selected") < 3)
				Throw<DICE_MANAGER>(h, "dice game odd", "dicewin_selected");
			// No offer came, so the round is cashed out or already over, and another round is
			// tried.
			if (Popup("ACTION_EXTRA_DICE") == 0) { h.Tap("dice game end"); WaitEnd<DICE_MANAGER>(h); continue; }
			// The rung before the extra throw, so a win from that throw should raise it by one.
			int rung = Rung("dicewin_selected");
			TakeAd(h, "ACTION EXTRA DICE YES", "ACTION_EXTRA_DICE");
			// The extra throw guesses even.
			if (!Throw<DICE_MANAGER>(h, "dice game even", "dicewin_selected"))
			{
				// A second miss brings no second offer.
				Assert.Equal(0, Popup("ACTION_EXTRA_DICE"));
				Assert.True(WaitEnd<DICE_MANAGER>(h));
				Assert.Equal(money, Money);
				extra = true;
			}
			else
			{
				Assert.Equal(rung + 1, Rung("dicewin_selected"));
				h.Tap("dice game end");
				WaitEnd<DICE_MANAGER>(h);
			}
		}
		Assert.True(extra);

		// treasure: after the first miss the ad gives one more pick
		h = InWorld("TREASURE");
		extra = false;
		for (int n = 0; n < 30 && !extra; n++)
		{
			int stake = Enter(h), money = Money;
			h.Tap("chest1");
			h.Wait(2);
			if (Popup("ACTION_EXTRA_CHEST") == 0) { WaitEnd<TREASURE_MANAGER_SCRIPT>(h); continue; }
			TakeAd(h, "ACTION EXTRA CHEST YES", "ACTION_EXTRA_CHEST");
			// One opening has been counted after the first miss and the ad.
			Assert.Equal(1, Game<TREASURE_MANAGER_SCRIPT>().number_of_openings);
			// the chest found empty takes no second pick
			h.Tap("chest1");
			Assert.Equal(1, Game<TREASURE_MANAGER_SCRIPT>().number_of_openings);
			h.Tap("chest2");
			h.Wait(2);
			Assert.Equal(0, Popup("ACTION_EXTRA_CHEST"));
			Assert.True(WaitEnd<TREASURE_MANAGER_SCRIPT>(h));
			// The second pick either pays three times the stake or nothing.
			Assert.True(Money == money || Money == money + stake * 3);
			extra = true;
		}
		Assert.True(extra);

		// wheel: the ad gives a second spin, and both prizes are paid when it stops
		h = InWorld("WHEEL");
		h.Tap("minigame risk choose popup");
		// Read after the free entry, so both prizes are counted from here.
		int before = Money;
		h.Tap("wheel of fortune spin");
		h.Wait(6);
		int first = int.Parse(GameObject.Find("vyhry_txt").GetComponent<TextMesh>().text.TrimEnd('+'));
		TakeAd(h, "ACTION EXTRA SPIN YES", "ACTION_EXTRA_WOF_SPIN");
		h.Tap("wheel of fortune spin");
		// Waits up to 5 s, in tenths of a second, for the second spin to stop.
		for (int i = 0; i < 50 && Game<KOLESO_ROTATION_SCRIPT>().rotating_timer > 0; i++) h.Wait(0.1f);
		int total = int.Parse(GameObject.Find("vyhry_txt").GetComponent<TextMesh>().text.TrimEnd('+'));
		// The label adds up both prizes, so the second prize is the total minus the first. The
		// total is paid once the game ends.
		Assert.Contains(total - first, new[] { 100, 250, 500, 1000, 150, 300, 750, 2000 });
		Assert.True(WaitEnd<WHEEL_OF_FORTUNE_MANAGER>(h));
		Assert.Equal(before + total, Money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}
}
