/*
 * These tests start the game through Host and drive it with single key presses that ALL.Update
 * reads. They then check the results in PlayerPrefs, in scene objects found by name, and in
 * EngineHost's captured output and files. Every test ends on, or could end on,
 * EngineHost.ExceptionCount staying zero. PlayerPrefs and EngineHost are static and shared, so the
 * assembly attribute stops xUnit from running tests in parallel, where they would interleave on
 * that state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game starts, the keys of ALL.Update, the screenshot.</summary>
public class StartTests
{
	static int Money { get { return PlayerPrefs.GetInt("money"); } }

	/// <summary>
	/// Counts the quest slots player_quest1 to player_quest3 that hold a non-empty string, so an
	/// empty value counts as a free slot.
	/// </summary>
	static int HeldQuests()
	{
		return Enumerable.Range(1, 3).Count(i => PlayerPrefs.GetString("player_quest" + i) != "");
	}

	[Fact]
	public void GameStartsShowsLobbyAndRunsAMinute()
	{
		Host h = new Host(null);
		// Runs the game for the minute the test name promises before any check, so an exception
		// thrown at any point in that time shows in ExceptionCount.
		h.Wait(60);
		Assert.Equal(0, EngineHost.ExceptionCount);
		// An enabled collider on tittle_screen is the test's sign that the lobby is up, the same
		// check WorldsTests calls InLobby.
		Assert.True(GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled);
		Transform row = GameObject.Find("POSUV_SVETOV").transform;
		// World tiles are the buttons under POSUV_SVETOV whose click action starts with
		// open_world_.
		List<Button> tiles = row.GetComponentsInChildren<Button>().Where(b => b.akciaPoKliknuti.StartsWith("open_world_")).ToList();
		Assert.True(tiles.Count > 20);
	}

	[Fact]
	public void F7SetsMoneyTo20AndF6MultipliesIt()
	{
		Host h = new Host(null);
		h.Key(KeyCode.F7);
		Assert.Equal(20, Money);
		h.Key(KeyCode.F6);
		// The expected sequence is 20, then 40, then 70, so the second F6 adds 30 where the first
		// added 20.
		Assert.Equal(40, Money);
		h.Key(KeyCode.F6);
		Assert.Equal(70, Money);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void FGivesHundredFreeSpins()
	{
		Host h = new Host(null);
		h.Key(KeyCode.F);
		Assert.Equal(100, PlayerPrefs.GetInt("FREE SPINS COUNTER"));
	}

	[Fact]
	public void HSetsLastSaleTo300()
	{
		Host h = new Host(null);
		h.Key(KeyCode.H);
		Assert.Equal(300, PlayerPrefs.GetInt("LAST_OPENED_SALE"));
		Assert.Equal(300, PlayerPrefs.GetInt("LAST_OPENED_SALE2"));
	}

	[Fact]
	public void QAddsARandomQuest()
	{
		Host h = new Host(null);
		int before = HeldQuests();
		h.Key(KeyCode.Q);
		// There are three slots, so Q on a full set leaves the count at 3: with before = 3, Min(3,
		// 4) = 3.
		Assert.Equal(System.Math.Min(3, before + 1), HeldQuests());
		// The saved slots and the manager's quest list must agree after the key.
		Assert.Equal(HeldQuests(), ALL.QUESTS_MANAGER_LINK.player_current_quests.Count);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void AHeldTicksEveryHeldQuest()
	{
		Host h = new Host(null);
		h.Key(KeyCode.Q);
		List<string> goals = ALL.QUESTS_MANAGER_LINK.player_current_quests
			.Select(q => ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[q]).ToList();
		Dictionary<string, int> before = goals.ToDictionary(g => g, g => PlayerPrefs.GetInt(g));
		Input.HoldKey(KeyCode.A, true);
		// Expecting +2 on each goal ties a hold of 2/60 second to one tick per frame step.
		h.Wait(2f / 60f);
		Input.HoldKey(KeyCode.A, false);
		h.Wait(0.1f);
		foreach (string g in goals)
			Assert.Equal(before[g] + 2, PlayerPrefs.GetInt(g));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void MGivesAFreeMinigameWithItsClaimEffect()
	{
		Host h = new Host(null);
		string[] games = { "CARDS", "SHELL", "WHEEL", "TREASURE", "DICE", "COIN", "ROLL", "MANY_CHESTS" };
		h.Key(KeyCode.M);
		// Exactly one of the eight FREE_MINIGAME_ keys is set to 1, whichever game was picked.
		Assert.Equal(1, games.Sum(g => PlayerPrefs.GetInt("FREE_MINIGAME_" + g)));
		GameObject enter = GameObject.Find("button_mini_game_enter");
		Assert.Equal(1, enter.GetComponent<goTo2>().state);
		Assert.Same(ALL.SLOTS_LINK.minigame_icon_enter_CARDS, enter.GetComponent<SpriteRenderer>().sprite);
		h.Wait(0.1f);
		// The claim effect is looked up by its name prefix after a short wait.
		Assert.Contains(EngineHost.Objects, o => o.name.StartsWith("fx_a_claim_"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	/// <summary>
	/// Each key adds its own step to DATETIME_PLUS: F9 86400, F10 1, F11 60, F12 3600. Two presses
	/// give twice the step.
	/// </summary>
	[Theory]
	[InlineData(KeyCode.F9, 86400)]
	[InlineData(KeyCode.F10, 1)]
	[InlineData(KeyCode.F11, 60)]
	[InlineData(KeyCode.F12, 3600)]
	public void ClockKeysMoveDatetimePlus(KeyCode k, int seconds)
	{
		Host h = new Host(null);
		h.Key(k);
		Assert.Equal(seconds, PlayerPrefs.GetInt("DATETIME_PLUS"));
		h.Key(k);
		Assert.Equal(2 * seconds, PlayerPrefs.GetInt("DATETIME_PLUS"));
	}

	[Fact]
	public void KPrintsTheTutorialGates()
	{
		Host h = new Host(null);
		List<string> lines = new List<string>();
		System.Action<string> before = EngineHost.Output;
		// Output is redirected so K's printed lines can be caught. The finally puts the previous
		// sink back even when the key throws.
		EngineHost.Output = lines.Add;
		try { h.Key(KeyCode.K); }
		finally { EngineHost.Output = before; }
		// The list must contain a line that is exactly "True ", trailing space included.
		Assert.Contains("True ", lines);
	}

	[Fact]
	public void PWritesAScreenshot()
	{
		// A fresh directory under a new Guid means only the png written by this run can match.
		string dir = Path.Combine(Path.GetTempPath(), "slots-shot-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string cwd = Directory.GetCurrentDirectory();
		try
		{
			// The screenshot lands in the current directory, so the test points that directory at
			// the temp folder before the game starts.
			Directory.SetCurrentDirectory(dir);
			Host h = new Host(null);
			h.Key(KeyCode.P);
			Assert.Single(Directory.GetFiles(dir, "*.png"));
		}
		finally
		{
			// The working directory is restored before the delete, so the folder is not in use
			// when it is removed.
			Directory.SetCurrentDirectory(cwd);
			Directory.Delete(dir, true);
		}
	}
}
