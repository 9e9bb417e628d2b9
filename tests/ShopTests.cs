/*
 * Drives a full game through Host and checks the coin shop, purchases through SoomlaStore's test
 * market, the timed sale popups, the in-shop offer countdown and the lobby sale tiles. Start
 * builds each game and routes EngineHost output into lines, so the market's answers can be
 * matched; Dispose puts console output back after each test. A purchase is answered as not paid
 * until a test sets SoomlaStore.TestMarketPays, so tests can first check that an unpaid purchase
 * credits nothing and then that a paid one credits once. Sale popups open on their own timers, so
 * tests reach them through ToSales and then poll with AwaitSale or AwaitThisSale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>The coin shop, buying packs through the billing stand-in, the sale popups,
/// the in-shop countdown and the lobby sale tiles.</summary>
public class ShopTests : IDisposable
{
	/// <summary>
	/// The four sale numbers. Each one names a popup "SALE_n", its buttons "SALE n YES" and "SALE n
	/// NOT NOW", and its product "purchace"+n; a paid one credits n*1000 coins.
	/// </summary>
	static readonly string[] Sales = { "200", "300", "400", "1000" };
	/// <summary>
	/// Holds every output line of this test's games. It is never cleared, so lines from earlier
	/// Starts in the same test stay in it.
	/// </summary>
	readonly List<string> lines = new List<string>();

	static int Money { get { return PlayerPrefs.GetInt("money"); } }
	static int Purchased { get { return PlayerPrefs.GetInt("player has previously purchased"); } }
	/// <summary>
	/// Reads the scale_by_state state of a named object; the tests treat 1 as shown and 0 as
	/// hidden.
	/// </summary>
	static int State(string popup) { return GameObject.Find(popup).GetComponent<scale_by_state>().state; }
	/// <summary>
	/// The tests expect the main camera's Blur to be on while a popup or the boost window is up,
	/// and off once it closes.
	/// </summary>
	static bool Blur { get { return Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled; } }

	/// <summary>A new game whose output lines (the market's answers) the test reads.</summary>
	Host Start(string prefs = null)
	{
		// prefs is null in most tests; the lobby tile test passes a file path so saved state
		// carries over to the next Start.
		Host h = new Host(prefs);
		// Set before the one-second wait, so market lines written during the game's first frames
		// are captured.
		EngineHost.Output = lines.Add;
		h.Wait(1);
		return h;
	}

	/// <summary>
	/// Points output back at the console, so code that runs after the test no longer writes into
	/// this instance's list.
	/// </summary>
	public void Dispose() { EngineHost.Output = Console.WriteLine; }

	/// <summary>
	/// Matches the market's exact line for a product id. Ids differ from button names: the button
	/// "purchace 2" buys "purchace1".
	/// </summary>
	bool Unpaid(string product) { return lines.Contains("[market] " + product + ": purchase not paid"); }

	/// <summary>The way to the sale popups: a spin without money (the shop opens and the spin
	/// count is set past 50), the shop and the boost window closed, two days later.</summary>
	static void ToSales(Host h)
	{
		h.Tap("open_world_50");
		h.Tap("start spin");
		h.Tap("close purchace");
		h.Wait(1);
		h.Tap("close boost");
		// Each F9 press moves a day on; NoSaleBeforeItsTwoDays shows that one press is not enough.
		h.Key(KeyCode.F9);
		h.Key(KeyCode.F9);
	}

	/// <summary>Waits (idle) until one of the sale popups opens by itself; its name, or null.</summary>
	static string AwaitSale(Host h, float seconds)
	{
		// Polls four times a second, so 70 seconds means up to 280 checks. It returns the first
		// sale, in Sales order, whose popup state is 1.
		for (int i = 0; i < seconds * 4; i++)
		{
			h.Wait(0.25f);
			foreach (string n in Sales)
				if (State("SALE_" + n) == 1)
				{
					// Gives the popup a further 0.1 s before the caller acts on it.
					h.Wait(0.1f);
					return n;
				}
		}
		return null;
	}

	/// <summary>"Not now" to every other sale popup until sale n opens (their turn depends on
	/// when each one's check finds its timer ready).</summary>
	static void AwaitThisSale(Host h, string n)
	{
		string open;
		// Each wait may take up to 70 s. A null result fails the assert, so the loop ends when no
		// sale comes.
		while ((open = AwaitSale(h, 70)) != n)
		{
			Assert.NotNull(open);
			h.Tap("SALE " + open + " NOT NOW");
		}
	}

	static void OpenSale(Host h, string n)
	{
		ToSales(h);
		// The 1000 sale needs more than 64 spins (SalesWaitForAFreeScreen… shows this). ToSales
		// only guarantees 51 to 199, as SpinWithoutMoneyOpensTheCoinShop checks, so the count is
		// raised to 65.
		if (n == "1000") PlayerPrefs.SetInt("game_enter_spins", 65);
		AwaitThisSale(h, n);
	}

	// ------------------------------------------------------------------ the coin shop

	[Fact]
	public void CoinShopOpensWithEachPacksPriceAndCloses()
	{
		Host h = Start();
		// F7 gives the 20 coins seen in ShopPackStarts…, so closing the shop does not open the
		// boost window, as it does with no money.
		h.Key(KeyCode.F7);
		h.Tap("open purchace");
		Assert.Equal(1, State("purchase_screen"));
		string[] prices = { "$1.99", "$3.49", "$7.99", "$14.99", "$29.99", "$59.99" };
		// The pack texts are numbered 2 to 7, so prices[i - 2] pairs with them; for example
		// purchace_4 goes with $7.99.
		for (int i = 2; i <= 7; i++)
			Assert.Contains("purchace_" + i + "_text_cena: " + prices[i - 2], h.Show());
		h.Tap("close purchace");
		h.Wait(1);
		Assert.Equal(0, State("purchase_screen"));
		Assert.DoesNotContain("purchace_2_text_cena", h.Show());
		Assert.False(Blur);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void SpinWithoutMoneyOpensTheCoinShop()
	{
		Host h = Start();
		h.Tap("open_world_50");
		h.Tap("start spin");
		Assert.Equal(1, State("purchase_screen"));
		Assert.Equal(0, Money);
		Assert.InRange(PlayerPrefs.GetInt("game_enter_spins"), 51, 199);
		Assert.Equal(1, PlayerPrefs.GetInt("first money depletion"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ClosingTheShopWithoutMoneyOpensTheBoostWindow()
	{
		Host h = Start();
		h.Tap("open purchace");
		h.Tap("close purchace");
		h.Wait(1);
		Assert.Equal(0, State("purchase_screen"));
		Assert.Equal(1, GameObject.Find("boost_screen").GetComponent<goTo2>().state);
		Assert.True(Blur);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ buying a pack

	[Fact]
	public void ShopPackStartsItsPurchaseAndUnpaidCreditsNothing()
	{
		Host h = Start();
		h.Key(KeyCode.F7);
		h.Tap("open purchace");
		// The market answers "purchace1" as unpaid. The balance stays at F7's 20 and the shop
		// stays open.
		h.Tap("purchace 2");
		Assert.True(Unpaid("purchace1"));
		Assert.Equal(20, Money);
		Assert.Equal(0, Purchased);
		Assert.Equal(1, State("purchase_screen"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void PaidPackAddsItsCoinsOnceAndMarksThePlayer()
	{
		Host h = Start();
		SoomlaStore.TestMarketPays = true;
		h.Key(KeyCode.F7);
		h.Tap("open purchace");
		h.Tap("purchace 2");
		h.Wait(1);
		// F7's 20 coins plus the 100000 of the first pack.
		Assert.Equal(20 + 100000, Money);
		Assert.Equal(1, Purchased);
		Assert.Contains("txt_money: " + (20 + 100000), h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	/// <summary>Each market product reaches purchace_get_resources with its own pack's index.</summary>
	[Theory]
	[InlineData("purchace1", 100000)]
	[InlineData("purchace2", 200000)]
	[InlineData("purchace3", 500000)]
	[InlineData("purchace4", 100000)]
	[InlineData("purchace5", 250000)]
	[InlineData("purchace6", 6000000)]
	[InlineData("purchace200", 200000)]
	[InlineData("purchace300", 300000)]
	[InlineData("purchace400", 400000)]
	[InlineData("purchace1000", 1000000)]
	[InlineData("purchace25", 100000)]
	[InlineData("purchace40", 100000)]
	[InlineData("purchace50", 100000)]
	public void EveryProductCreditsItsOwnPack(string product, int coins)
	{
		Host h = Start();
		SoomlaStore.TestMarketPays = true;
		// Calls BuyItem directly and skips the UI. The game starts with no money, so the balance
		// must equal the pack's coins.
		PaymentsScript.Instance.BuyItem(product);
		Assert.Equal(coins, Money);
		Assert.Equal(1, Purchased);
	}

	[Theory]
	[InlineData("200")]
	[InlineData("300")]
	[InlineData("400")]
	[InlineData("1000")]
	public void SaleYesBuysItsPackUnpaidNothingPaidOnce(string n)
	{
		Host h = Start();
		OpenSale(h, n);
		int before = Money;
		h.Tap("SALE " + n + " YES");
		// An unpaid YES still closes the popup and turns the blur off, but credits nothing.
		Assert.True(Unpaid("purchace" + n));
		Assert.Equal(before, Money);
		Assert.Equal(0, State("SALE_" + n));
		Assert.False(Blur);
		// not turned down: the same offer comes back, and now the market pays
		AwaitThisSale(h, n);
		SoomlaStore.TestMarketPays = true;
		h.Tap("SALE " + n + " YES");
		// For example, n = 300 adds 300000 coins.
		Assert.Equal(before + int.Parse(n) * 1000, Money);
		Assert.Equal(1, Purchased);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void AfterAPurchaseOnlyTheSale300IsOffered()
	{
		Host h = Start();
		SoomlaStore.TestMarketPays = true;
		h.Tap("open purchace");
		h.Tap("purchace 2");
		h.Tap("close purchace");
		ToSales(h);
		// 65 spins make all four sales eligible, yet only 300 opens. After it is turned down,
		// nothing opens in 140 s.
		PlayerPrefs.SetInt("game_enter_spins", 65);
		Assert.Equal("300", AwaitSale(h, 70));
		h.Tap("SALE 300 NOT NOW");
		Assert.Null(AwaitSale(h, 140));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ARestartOfTheGameStillCreditsAPurchaseOnce()
	{
		Host h = Start();
		h.Tap("open purchace");
		for (int i = 0; i < 9; i++) h.Tap("purchace 0");
		h.Wait(1);
		Assert.Equal(0, Money);
		SoomlaStore.TestMarketPays = true;
		h.Tap("open purchace");
		h.Tap("purchace 2");
		Assert.Equal(100000, Money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void SpinAdsStopAfterAPurchase(bool bought)
	{
		Host h = Start();
		if (bought)
		{
			SoomlaStore.TestMarketPays = true;
			h.Tap("open purchace");
			h.Tap("purchace 2");
			h.Tap("close purchace");
		}
		else h.Key(KeyCode.F);
		h.Tap("open_world_50");
		h.Tap("auto spin 20");
		// past the ad check of the 11th auto spin (more than 20 weighted spin clicks)
		h.Wait(45);
		Assert.True(PlayerPrefs.GetInt("game_enter_spins") > 11);
		// Ad output is expected exactly when nothing was bought.
		Assert.Equal(!bought, lines.Any(l => l.StartsWith("[Unity Ads]") || l.StartsWith("[AdMob]")));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ sale popups

	[Fact]
	public void SalePopupsOpenByThemselvesInTurnAndNotNowRestartsTheirTimers()
	{
		Host h = Start();
		ToSales(h);
		// 65 spins let all four sales open, the 1000 one included.
		PlayerPrefs.SetInt("game_enter_spins", 65);
		List<string> opened = new List<string>();
		for (int i = 0; i < Sales.Length; i++)
		{
			string n = AwaitSale(h, 70);
			Assert.NotNull(n);
			opened.Add(n);
			Assert.True(Blur);
			Assert.Contains("txt: $1.99", h.Show());
			h.Tap("SALE " + n + " NOT NOW");
			h.Wait(1);
			Assert.Equal(0, State("SALE_" + n));
			Assert.False(Blur);
			DateTime_CHECKER timer = GameObject.Find("SALE_" + n).GetComponent<DateTime_CHECKER>();
			Assert.False(timer.ready_to_action);
			// NOT NOW restarts that sale's timer at two days, 172800 s, allowing up to 10 s
			// already elapsed.
			Assert.InRange(timer.time_to_end, 2 * 86400 - 10, 2 * 86400);
		}
		// Compared sorted, because the order of turns depends on each sale's timer.
		Assert.Equal(Sales.OrderBy(n => n), opened.OrderBy(n => n));
		Assert.Null(AwaitSale(h, 70));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void SalesWaitForAFreeScreenAnIdlePlayerAndTheirSpinCount()
	{
		Host h = Start();
		ToSales(h);
		// an open screen keeps them away
		h.Key(KeyCode.F7);
		h.Tap("open purchace");
		Assert.Null(AwaitSale(h, 12));
		h.Tap("close purchace");
		// nor while the player keeps tapping
		for (int i = 0; i < 25; i++) h.Tap("nothing");
		Assert.True(Sales.All(n => State("SALE_" + n) == 0));
		// 50 spins or fewer: none
		PlayerPrefs.SetInt("game_enter_spins", 50);
		Assert.Null(AwaitSale(h, 12));
		// 51 to 64: all but the 1000 one
		PlayerPrefs.SetInt("game_enter_spins", 64);
		List<string> opened = new List<string>();
		// Turns each opened sale down and stops once 70 idle seconds pass with no new one.
		for (string n; (n = AwaitSale(h, 70)) != null; opened.Add(n))
			h.Tap("SALE " + n + " NOT NOW");
		Assert.Equal(new string[] { "200", "300", "400" }, opened.OrderBy(n => n));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void NoSaleBeforeItsTwoDays()
	{
		Host h = Start();
		// 100 spins clear the spin-count gate, so only the days keep the sale away.
		PlayerPrefs.SetInt("game_enter_spins", 100);
		Assert.Null(AwaitSale(h, 12));
		h.Key(KeyCode.F9);
		Assert.Null(AwaitSale(h, 12));
		h.Key(KeyCode.F9);
		Assert.NotNull(AwaitSale(h, 12));
	}

	// ------------------------------------------------------------------ in-shop countdown

	[Theory]
	[InlineData("200")]
	[InlineData("300")]
	public void ShopAfterASaleShowsTheOfferCountdownAndOpenLastSaleReopensIt(string n)
	{
		Host h = Start();
		OpenSale(h, n);
		h.Tap("SALE " + n + " NOT NOW");
		h.Tap("open purchace");
		// Single requires exactly one "txt: 1:" line. The countdown must read 1:20 to 1:29 just
		// after the sale is turned down.
		Assert.Matches("^txt: 1:2[0-9]$", h.Show().Split('\n').Single(l => l.StartsWith("txt: 1:")));
		h.Tap("open last sale");
		h.Wait(1);
		Assert.Equal(1, State("SALE_" + n));
		Assert.Equal(0, State("purchase_screen"));
		h.Tap("SALE " + n + " NOT NOW");
		// reopened later, the shop still shows the same countdown until it runs out
		h.Wait(30);
		h.Tap("open purchace");
		// After 30 more seconds the countdown reads "0:". After another 40 it is gone, and
		// reopening the shop does not bring it back.
		Assert.Contains("txt: 0:", h.Show());
		h.Wait(40);
		Assert.DoesNotContain("txt: 0:", h.Show());
		h.Tap("close purchace");
		h.Tap("open purchace");
		Assert.DoesNotContain("txt: 0:", h.Show());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void ShopWithoutASaleShowsNoOffer()
	{
		Host h = Start();
		h.Tap("open purchace");
		// With the offer's collider off, "open last sale" does nothing: the shop stays open and no
		// sale opens.
		Assert.False(GameObject.Find("SALE_TIME_LIMITED_ACTION_IN_PURCHACE").GetComponent<BoxCollider>().enabled);
		h.Tap("open last sale");
		Assert.Equal(1, State("purchase_screen"));
		Assert.True(Sales.All(n => State("SALE_" + n) == 0));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ lobby sale tiles

	static string SaleTile()
	{
		// The action of the one lobby button starting with "open_world_SALE_", or null.
		// SingleOrDefault throws if two such tiles show at once.
		return GameObject.Find("POSUV_SVETOV").GetComponentsInChildren<Button>()
			.Select(b => b.akciaPoKliknuti).SingleOrDefault(a => a.StartsWith("open_world_SALE_"));
	}

	/// <summary>Coming back to the game a day later: every saved date a day earlier (the frame's
	/// end writes them to the PlayerPrefs file).</summary>
	static void DayLater()
	{
		// ToList takes the keys before save_date writes to PlayerPrefs. Dropping the "_y" suffix
		// gives the saved date's name, so "X_DATE_y" becomes "X_DATE".
		foreach (string key in PlayerPrefs.All.Select(p => p.Key).Where(k => k.EndsWith("_DATE_y")).ToList())
		{
			string date = key.Substring(0, key.Length - 2);
			ALL.save_date(date, ALL.load_date(date).AddDays(-1));
		}
		EngineHost.Frame();
	}

	[Fact]
	public void LobbySaleTilesShowWhenTheirTimersAreReady()
	{
		// A unique temp file keeps this test's saved state apart from any other run; the finally
		// block deletes it.
		string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "shop-prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		try
		{
			Host h = Start(prefs);
			Assert.Null(SaleTile());
			// The tile expected after each further day: none on the first day, 25 on the second,
			// 40 on the third and fourth, 50 on the fifth.
			string[] tiles = { null, "open_world_SALE_25", "open_world_SALE_40", "open_world_SALE_40", "open_world_SALE_50" };
			foreach (string tile in tiles)
			{
				DayLater();
				h = Start(prefs);
				Assert.Equal(tile, SaleTile());
				if (tile == null) continue;
				h.Tap(tile);
				// The tile's suffix names the product; "open_world_SALE_40" buys "purchace40".
				Assert.True(Unpaid("purchace" + tile.Substring("open_world_SALE_".Length)));
			}
			Assert.Equal(0, Money);
			SoomlaStore.TestMarketPays = true;
			// Taps the last game's 50 tile again, now paid, crediting 100000 to the zero balance.
			h.Tap("open_world_SALE_50");
			Assert.Equal(100000, Money);
			Assert.Equal(0, EngineHost.ExceptionCount);
		}
		finally
		{
			System.IO.File.Delete(prefs);
		}
	}
}
