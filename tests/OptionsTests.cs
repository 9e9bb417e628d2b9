/*
 * Checks the options screen, credits, rate prompt, sounds, hints and hidden taps by driving a Host
 * and reading PlayerPrefs, component state and captured output. The helpers read popup states from
 * scale_by_state, toggle marks from a B2 child's SpriteRenderer, hints from objects tagged
 * "napoveda", and sounds from the played lists of AudioSources. Capture collects printed lines by
 * swapping EngineHost.Output and always puts the old writer back. OptionsOpen, RateReady and
 * WheelHintDue build starting states that several tests reuse. Most tests end by asserting that
 * the engine raised no exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The options, credits, the rate prompt, sounds, hints and the hidden taps.</summary>
public class OptionsTests
{
	static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>
	/// Tests read state 1 as shown and 0 as hidden.
	/// </summary>
	static int State(string popup) { return Find(popup).GetComponent<scale_by_state>().state; }

	static bool Shown(string name) { return Find(name).GetComponent<SpriteRenderer>().enabled; }

	/// <summary>
	/// The meaning of the mark differs by toggle. On the two mute buttons B2 shows while the key is
	/// 0. On vibration and notifications it shows while the key is 1.
	/// </summary>
	static bool B2(string toggle) { return Find(toggle).transform.Find("B2").GetComponent<SpriteRenderer>().enabled; }

	/// <summary>
	/// Builds the lobby tile name from the id of the first world, as used by Tap.
	/// </summary>
	static string FirstWorld { get { return "open_world_" + SLOT_WORLDS_MANAGER.first_world_to_play_ever_id; } }

	static GameObject RateWindow { get { return Find("rate_game_window"); } }

	/// <summary>
	/// The finally block restores the previous writer even when play throws, so later output is not
	/// lost into this list.
	/// </summary>
	static List<string> Capture(System.Action play)
	{
		List<string> lines = new List<string>();
		System.Action<string> before = EngineHost.Output;
		EngineHost.Output = lines.Add;
		try { play(); }
		finally { EngineHost.Output = before; }
		return lines;
	}

	static List<string> Played(AudioSource a) { return a.played.Select(c => c.name).ToList(); }

	static List<string> Hints()
	{
		// Null entries are skipped, and "(Clone)" is stripped so that "napoveda_extra(Clone)"
		// compares as "napoveda_extra".
		return EngineHost.Objects.Where(g => g != null && g.tag == "napoveda").Select(g => g.name.Replace("(Clone)", "")).ToList();
	}

	static Host OptionsOpen()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Tap("open options");
		return h;
	}

	/// <summary>Everything the rate prompt waits for: enough spins, and its 3-day timer run out
	/// through the hidden clock taps.</summary>
	static Host RateReady(int spins)
	{
		// The spin count is set first. Each clock tap adds 86400 seconds (see
		// ClockTapsMoveTheGameClock), so three taps add 259200 seconds.
		Host h = new Host(null);
		h.Wait(1);
		PlayerPrefs.SetInt("game_enter_spins", spins);
		for (int i = 0; i < 3; i++) h.Tap("posun cas 1 den");
		return h;
	}

	/// <summary>Spins until a spin pays (at most 80); the sounds played in that spin.</summary>
	static List<string> SpinUntilAWin(Host h)
	{
		AudioSource camera = Camera.main.GetComponent<AudioSource>();
		for (int i = 0; i < 80; i++)
		{
			// Cleared before each spin, so the returned list holds only the sounds of the paying
			// spin.
			camera.played.Clear();
			h.Tap("start spin");
			// Read just after the start tap, so any later rise in money is a payout.
			int paid = PlayerPrefs.GetInt("money");
			// Waits at most 20 half-seconds (10 s) for both spinning and rewarding to finish.
			for (int w = 0; w < 20 && (SLOTS.spinning_in_progress || SLOTS.rewarding_in_progress); w++) h.Wait(0.5f);
			h.Wait(1);
			if (PlayerPrefs.GetInt("money") > paid) return Played(camera);
		}
		// Assert.Fail throws, so the return below is never reached.
		Assert.Fail("no winning spin in 80");
		return null;
	}

	/// <summary>In the lobby with money, today's bonus taken and the wheel hint armed: the next
	/// return from a machine shows it.</summary>
	static Host WheelHintDue()
	{
		Host h = new Host(null);
		h.Wait(1);
		PlayerPrefs.SetInt("spin_counter", 30);
		// with no money the lobby shows the coins hint instead
		h.Key(KeyCode.F7);
		Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().countdown_next(1);
		h.Tap(FirstWorld);
		h.Wait(2);
		h.Tap("return to menu");
		h.Wait(1);
		return h;
	}

	// ------------------------------------------------------------------ options

	[Fact]
	public void OptionsOpenInFrontTakeTheTapsAndClose()
	{
		Host h = OptionsOpen();
		Assert.Equal(1, State("options_screen"));
		// A z of -110 puts the options in front of the lobby.
		Assert.Equal(-110, Find("options_screen").transform.position.z);
		Assert.Contains("txt_options: OPTIONS", h.Show());
		// a lobby tile behind the open options takes no tap
		h.Tap(FirstWorld);
		// The world pref stays 0, so the tile behind the options did not open.
		Assert.Equal(0, PlayerPrefs.GetInt("world"));
		h.Tap("close options");
		h.Wait(1);
		Assert.Equal(0, State("options_screen"));
		// When closed, the screen is moved away to x 1000.
		Assert.Equal(1000, Find("options_screen").transform.position.x);
		Assert.DoesNotContain("txt_options", h.Show());
		// the options' shop button swaps them for the coin shop
		h.Tap("open options");
		h.Tap("options shop");
		Assert.Equal(0, State("options_screen"));
		Assert.Equal(1, State("purchase_screen"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void MusicAndSoundsFlipTheirKeysTheirAudioSourcesAndTheirMarks()
	{
		Host h = OptionsOpen();
		AudioSource music = Find("music").GetComponent<AudioSource>();
		AudioSource camera = Camera.main.GetComponent<AudioSource>();
		// a key never set reads 0: off (the first tap of any toggle switches that one off)
		h.Tap("sounds");
		// The first tap stores 1 and enables the camera's audio, while music stays off because its
		// key was never set.
		Assert.Equal(1, PlayerPrefs.GetInt("sounds"));
		Assert.True(camera.enabled);
		Assert.False(B2("button_sounds_mute"));
		Assert.False(music.enabled);
		Assert.True(B2("button_music_mute"));
		h.Tap("music");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(music.enabled);
		Assert.False(B2("button_music_mute"));
		h.Tap("sounds");
		Assert.Equal(0, PlayerPrefs.GetInt("sounds"));
		Assert.False(camera.enabled);
		Assert.True(B2("button_sounds_mute"));
		Assert.True(music.enabled);
		h.Tap("music");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.False(music.enabled);
		Assert.True(B2("button_music_mute"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void VibrationAndNotificationsFlipTheirKeysAndNotificationsOnCancelsThePhones()
	{
		Host h = OptionsOpen();
		// This manager counts how often the phone's notifications have been cancelled.
		NOTIFICATION_MANAGER phone = Camera.main.GetComponent<NOTIFICATION_MANAGER>();
		h.Tap("vibration");
		Assert.Equal(1, PlayerPrefs.GetInt("vibration"));
		Assert.True(B2("button_music_vibration"));
		h.Tap("vibration");
		Assert.Equal(0, PlayerPrefs.GetInt("vibration"));
		Assert.False(B2("button_music_vibration"));
		// The vibration toggle never cancels.
		Assert.Equal(0, phone.cancel_count);
		h.Tap("notifications");
		Assert.Equal(1, PlayerPrefs.GetInt("notifications"));
		Assert.True(B2("button_notifications"));
		// Switching notifications on cancels once. Switching them off does not.
		Assert.Equal(1, phone.cancel_count);
		h.Tap("notifications");
		Assert.Equal(0, PlayerPrefs.GetInt("notifications"));
		Assert.False(B2("button_notifications"));
		Assert.Equal(1, phone.cancel_count);
		// with notifications on, any toggle cancels them again (refresh_options)
		h.Tap("notifications");
		h.Tap("music");
		// Turning notifications on makes 2 and the music toggle makes 3.
		Assert.Equal(3, phone.cancel_count);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void OpeningTheOptionsShowsTheStoredStateWithoutChangingIt()
	{
		Host h = new Host(null);
		// Set before the first wait, so the options open onto these stored values.
		PlayerPrefs.SetInt("sounds", 1);
		PlayerPrefs.SetInt("notifications", 1);
		h.Wait(1);
		h.Tap("open options");
		Assert.False(B2("button_sounds_mute"));
		Assert.True(B2("button_music_mute"));
		Assert.True(B2("button_notifications"));
		Assert.False(B2("button_music_vibration"));
		// Opening the options cancels nothing.
		Assert.Equal(0, Camera.main.GetComponent<NOTIFICATION_MANAGER>().cancel_count);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ credits

	[Fact]
	public void CreditsOpenScrollUpAndCloseBackToTheOptions()
	{
		Host h = OptionsOpen();
		GameObject text = Find("credits_text");
		h.Tap("options credits open");
		Vector3 start = text.GetComponent<credits_move_up>().start_pos;
		Assert.Equal(1, Find("credits_bg").GetComponent<fade_in_out_by_state>().state);
		Assert.Contains("credits_text: SLOTS", h.Show());
		float y = text.transform.localPosition.y;
		// The text has just started to move: it sits less than 0.2 above its start.
		Assert.True(y > start.y && y < start.y + 0.2f);
		h.Wait(2);
		// Two seconds move it 2.4 units, 1.2 per second, checked to two decimal places.
		Assert.Equal(y + 2.4f, text.transform.localPosition.y, 2);
		// the credits lie over the options: a tap on a toggle goes to them and closes them
		h.Tap("music");
		// The key is unchanged: the tap closed the credits instead of flipping music.
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal(0, Find("credits_bg").GetComponent<fade_in_out_by_state>().state);
		Assert.DoesNotContain("credits_text", h.Show());
		h.Wait(2);
		// After 2 s the background has faded fully out.
		Assert.Equal(0f, Find("credits_bg").GetComponent<SpriteRenderer>().color.a);
		// the toggles take taps again
		h.Tap("music");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		// opened again, the text starts from the bottom
		h.Tap("options credits open");
		Assert.True(text.transform.localPosition.y < start.y + 0.2f);
		h.Tap("options credits close");
		// Closing sets the mover's state to 0.
		Assert.Equal(0, text.GetComponent<credits_move_up>().state);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void FacebookOpensItsAddress()
	{
		Host h = OptionsOpen();
		List<string> lines = Capture(() => h.Tap("options facebook"));
		// The URL opens as a printed "OpenURL: " line, collected through Capture.
		Assert.Contains("OpenURL: " + ALL.SLOTS_LINK.FACEBOOK_URL, lines);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ rate prompt

	[Fact]
	public void RatePromptWaitsForSpinsTimerIdleAndClosedScreens()
	{
		// 73 spins are not enough
		Host h = RateReady(73);
		h.Wait(15);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		// not due: the 3-day timer still runs
		h = new Host(null);
		// A new Host with no clock taps, so the 3-day timer has not run out.
		PlayerPrefs.SetInt("game_enter_spins", 80);
		h.Wait(15);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		// rated already
		h = RateReady(80);
		// Any stored rating keeps the prompt away.
		PlayerPrefs.SetInt("GAME_RATED", 5);
		h.Wait(15);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		// the options are open; once closed, the prompt comes
		h = RateReady(80);
		h.Tap("open options");
		h.Wait(15);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		h.Tap("close options");
		h.Wait(15);
		Assert.Equal(1, RateWindow.GetComponent<goTo2>().state);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void RatePromptWaitsWhileThePlayerKeepsTapping()
	{
		Host h = RateReady(80);
		for (int i = 0; i < 12; i++)
		{
			// Each clock tap counts as activity and also adds 60 s. The taps come half a second
			// apart, and the prompt stays away until 12 s of quiet.
			h.Tap("posun cas 1 min");
			h.Wait(0.5f);
			Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		}
		h.Wait(12);
		Assert.Equal(1, RateWindow.GetComponent<goTo2>().state);
	}

	[Fact]
	public void LowStarsThankAndCloseTheWindowAfterOneAndAHalfSeconds()
	{
		Host h = RateReady(80);
		h.Wait(12);
		AudioSource camera = Camera.main.GetComponent<AudioSource>();
		camera.played.Clear();
		h.Tap("rate game star 2");
		Assert.Equal(2, PlayerPrefs.GetInt("GAME_RATED"));
		Assert.True(Shown("star1") && Shown("star2") && !Shown("star3"));
		Assert.True(Shown("bg_under4"));
		Assert.False(Shown("bg_over4"));
		// After a rating, the remaining stars take no taps.
		Assert.False(Find("star4").GetComponent<BoxCollider>().enabled);
		Assert.Contains("_zvuk_fx_12", Played(camera));
		Assert.Equal(1, RateWindow.GetComponent<goTo2>().state);
		h.Wait(1.5f);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		h.Wait(2);
		// back to its first look, out of sight
		Assert.False(Shown("star1") || Shown("bg_under4"));
		Assert.True(Find("star1").GetComponent<BoxCollider>().enabled);
		// The window is reset and parked above the screen, at y > 20.
		Assert.True(RateWindow.transform.position.y > 20);
		// rated: it does not come again
		h.Key(KeyCode.F9);
		h.Wait(15);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void HighStarsShowTheStoreButtonThatOpensTheStorePage()
	{
		Host h = RateReady(80);
		h.Wait(12);
		h.Tap("rate game star 5");
		Assert.Equal(5, PlayerPrefs.GetInt("GAME_RATED"));
		Assert.True(Shown("star5") && Shown("bg_over4"));
		h.Wait(3);
		Assert.Equal(1, RateWindow.GetComponent<goTo2>().state);
		List<string> lines = Capture(() => h.Tap("open google play for rate game"));
		Assert.Contains("OpenURL: " + SLOTS.RATE_GAME_URL, lines);
		// The store button stops taking taps once used, and the window closes 1.5 s later.
		Assert.False(Find("bg_over4").GetComponent<BoxCollider>().enabled);
		h.Wait(1.5f);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void NotNowRestartsTheTimerAndOptionsRateGameOpensItAgain()
	{
		Host h = RateReady(80);
		h.Wait(12);
		h.Tap("not rate game now");
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		// Not now restarts the checker and stores no rating.
		Assert.False(RateWindow.GetComponent<DateTime_CHECKER>().ready_to_action);
		Assert.Equal(0, PlayerPrefs.GetInt("GAME_RATED"));
		h.Wait(15);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		// three days later, and a minute after it last came, it comes again
		for (int i = 0; i < 3; i++) h.Tap("posun cas 1 den");
		h.Wait(15);
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		h.Wait(45);
		Assert.Equal(1, RateWindow.GetComponent<goTo2>().state);
		h.Tap("rate game star 4");
		// A star followed by Not now keeps the rating of 4 and closes the window.
		h.Tap("not rate game now");
		Assert.Equal(0, RateWindow.GetComponent<goTo2>().state);
		Assert.Equal(4, PlayerPrefs.GetInt("GAME_RATED"));
		// the options' rate button clears the rating and opens the window over the closing options
		h.Wait(3);
		h.Tap("open options");
		h.Tap("options rate game");
		// The options button clears the rating to 0 and closes the options.
		Assert.Equal(0, PlayerPrefs.GetInt("GAME_RATED"));
		Assert.Equal(0, State("options_screen"));
		Assert.Equal(1, RateWindow.GetComponent<goTo2>().state);
		h.Tap("rate game star 1");
		Assert.Equal(1, PlayerPrefs.GetInt("GAME_RATED"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ sounds

	[Fact]
	public void ATapClicksAndSoundsOffMutesIt()
	{
		Host h = new Host(null);
		h.Wait(1);
		AudioSource camera = Camera.main.GetComponent<AudioSource>();
		camera.played.Clear();
		h.Tap("open options");
		Assert.Contains("_zvuk_klik", Played(camera));
		// From an unset key, the first tap turns sounds on and the second turns them off.
		h.Tap("sounds");
		h.Tap("sounds");
		camera.played.Clear();
		h.Tap("close options");
		// the options, shrunk to nothing and moved away, take no tap
		h.Wait(1);
		h.Tap("posun cas 1 min");
		// 60 s were added, so the tap reached the clock button and not the options.
		Assert.Equal(60, PlayerPrefs.GetInt("DATETIME_PLUS"));
		// With sounds off, that tap clicked nothing.
		Assert.Empty(camera.played);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void MusicPlaysATrackOnlyWhileSwitchedOn()
	{
		Host h = OptionsOpen();
		AudioSource music = Find("music").GetComponent<AudioSource>();
		// One track is already listed when the test starts.
		Assert.Single(music.played);
		h.Tap("music");
		// Music is switched on and then off again, so no new track plays in 120 s.
		h.Tap("music");
		h.Wait(120);
		Assert.Single(music.played);
		h.Tap("music");
		h.Wait(120);
		// Switched on once more, it plays a second track within 120 s.
		Assert.Equal(2, music.played.Count);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void EachReelSoundsItsStop()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Key(KeyCode.F7);
		h.Tap(FirstWorld);
		h.Wait(3);
		AudioSource camera = Camera.main.GetComponent<AudioSource>();
		camera.played.Clear();
		h.Tap("start spin");
		h.Wait(5);
		Assert.False(SLOTS.spinning_in_progress);
		// a stop sound for each reel the machine uses (at least)
		Assert.True(Played(camera).Count(n => n == "_zvuk_line") >= SPIN_STRATEGY_REELS.current_reels_used);
		Assert.Contains("_zvuk_koleso_rolling", Played(camera));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void WinsSoundAndAreMutedWithSoundsOff()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Key(KeyCode.F7);
		// More F6 presses than in other tests, so that many spins can be afforded.
		for (int i = 0; i < 8; i++) h.Key(KeyCode.F6);
		h.Tap(FirstWorld);
		h.Wait(3);
		List<string> played = SpinUntilAWin(h);
		Assert.Contains(played, n => n.StartsWith("_zvuk_koleso_reward_"));
		Assert.Contains("_zvuk_klik", played);
		h.Tap("open options");
		h.Tap("sounds");
		h.Tap("sounds");
		h.Tap("close options");
		// SpinUntilAWin returns only after a paying spin, so an empty list means the reward sounds
		// and clicks were muted.
		Assert.Empty(SpinUntilAWin(h));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void TheWheelMinigameSoundsItsRollAndItsReward()
	{
		Host h = WheelHintDue();
		h.Tap(FirstWorld);
		h.Wait(2);
		h.Tap("return to menu");
		h.Wait(1);
		// On this second return the wheel hint shows, and closing it starts the wheel, as
		// WheelHintOnTheSecondReturn shows.
		h.Tap("close napoveda wheel");
		h.Wait(1);
		AudioSource camera = Camera.main.GetComponent<AudioSource>();
		camera.played.Clear();
		h.Tap("wheel of fortune spin");
		h.Wait(10);
		Assert.Contains("_zvuk_koleso_rolling", Played(camera));
		Assert.Contains("_zvuk_koleso_reward_money", Played(camera));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ hints

	[Fact]
	public void FirstGameHintsComeOneByOneAndTheLastEntersTheFirstWorld()
	{
		Host h = new Host(null);
		h.Key(KeyCode.F7);
		h.Wait(1);
		// the daily window opens back in the lobby
		h.Tap(FirstWorld);
		h.Wait(2);
		h.Tap("return to menu");
		h.Wait(1);
		h.Tap("daily bonus 1");
		h.Wait(2);
		Assert.Equal(new List<string> { "napoveda_extra" }, Hints());
		// Closing the coins hint also opens the purchase screen.
		h.Tap("close napoveda get coins");
		Assert.Equal(1, State("purchase_screen"));
		h.Wait(1);
		Assert.Equal(new List<string> { "napoveda_hourly" }, Hints());
		h.Tap("close napoveda");
		h.Wait(1);
		Assert.Equal(new List<string> { "napoveda_quests" }, Hints());
		h.Tap("close napoveda");
		h.Wait(1);
		Assert.Empty(Hints());
		// The chain of hints ends with the quests screen open.
		Assert.Equal(1, State("quests_screen"));
		h.Tap("close purchace");
		h.Tap("close bonus");
		h.Wait(1);
		Assert.Equal(new List<string> { "napoveda_start_game" }, Hints());
		h.Tap("close napoveda start game");
		h.Wait(1);
		Assert.Empty(Hints());
		// The last hint opens the first world: the world pref holds its id and the lobby takes no
		// taps.
		Assert.Equal(SLOT_WORLDS_MANAGER.first_world_to_play_ever_id, PlayerPrefs.GetInt("world"));
		Assert.False(Find("tittle_screen").GetComponent<BoxCollider>().enabled);
		// Time runs at normal speed afterwards.
		Assert.Equal(1f, Time.timeScale);
		// each shows once: a second round shows none
		foreach (string k in new[] { "napoveda_extra", "napoveda_hourly", "napoveda_quests", "napoveda_opened_quests", "napoveda_start_game" })
			Assert.Equal(1, PlayerPrefs.GetInt(k));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void PaytableHintShowsOnceInFrontOfThePaytableAndClosingItBringsTheQuestsHint()
	{
		Host h = new Host(null);
		h.Wait(1);
		// the paytable button is the machine's: the lobby has none
		Assert.Contains("tap paytable: not on the screen", Capture(() => h.Tap("paytable")));
		Assert.Equal(0, State("paytable_screen"));
		h.Tap(FirstWorld);
		h.Wait(2);
		h.Tap("paytable");
		Assert.Equal(new List<string> { "napoveda_inside_paytable" }, Hints());
		// The hint sits in front of the paytable, below z -110.
		Assert.True(Find("napoveda_inside_paytable(Clone)").transform.position.z < -110);
		h.Tap("close napoveda");
		h.Wait(1);
		Assert.Empty(Hints());
		h.Tap("close paytable");
		Assert.Equal(new List<string> { "napoveda_ingame_quests" }, Hints());
		h.Tap("close napoveda");
		h.Wait(1);
		h.Tap("paytable");
		h.Tap("close paytable");
		// Opening and closing the paytable again shows no hint.
		Assert.Empty(Hints());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void BoostHintShowsOnceInTheBoostWindowAndCloses()
	{
		// a returning player who has seen the other hints: the bonus screen comes by itself
		Host h = new Host(null);
		foreach (string k in new[] { "napoveda_extra", "napoveda_hourly", "napoveda_quests", "napoveda_opened_quests",
			"napoveda_start_game", "napoveda_wheel_of_fortune" })
			PlayerPrefs.SetInt(k, 2);
		PlayerPrefs.SetInt("level", 1);
		PlayerPrefs.SetInt("spin_counter", 31);
		h.Key(KeyCode.F7);
		h.Wait(1.5f);
		h.Tap("open boost");
		Assert.Equal(new List<string> { "napoveda_boost_inside" }, Hints());
		h.Tap("close napoveda");
		h.Wait(1);
		Assert.Empty(Hints());
		h.Tap("close boost");
		h.Wait(1.5f);
		h.Tap("open boost");
		// A second visit shows no hint.
		Assert.Empty(Hints());
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void WheelHintOnTheSecondReturnToTheLobbyStartsTheWheel()
	{
		Host h = WheelHintDue();
		// The key is 1 after the first return, but the hint has not been shown yet.
		Assert.Equal(1, PlayerPrefs.GetInt("napoveda_wheel_of_fortune"));
		Assert.DoesNotContain("napoveda_wheel_of_fortune", Hints());
		h.Tap(FirstWorld);
		h.Wait(2);
		h.Tap("return to menu");
		h.Wait(1);
		Assert.Contains("napoveda_wheel_of_fortune", Hints());
		h.Tap("close napoveda wheel");
		h.Wait(1);
		Assert.Contains(EngineHost.Objects, o => o.name.StartsWith("WHEEL_OF_FORTUNE_GAME"));
		// The hourly wheel's checker is no longer ready, and the key moves to 2.
		Assert.False(Find("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().ready_to_action);
		Assert.Equal(2, PlayerPrefs.GetInt("napoveda_wheel_of_fortune"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	// ------------------------------------------------------------------ hidden taps

	[Fact]
	public void ClockTapsMoveTheGameClock()
	{
		Host h = new Host(null);
		h.Tap("posun cas 1 min");
		// Minute, hour and day taps add 60, 3600 and 86400 seconds: 60, then 3660, then 90060.
		Assert.Equal(60, PlayerPrefs.GetInt("DATETIME_PLUS"));
		h.Tap("posun cas 1 hod");
		Assert.Equal(3660, PlayerPrefs.GetInt("DATETIME_PLUS"));
		h.Tap("posun cas 1 den");
		Assert.Equal(90060, PlayerPrefs.GetInt("DATETIME_PLUS"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void TheDevScoreSequenceGivesAPlayerNothing()
	{
		Host h = OptionsOpen();
		h.Key(KeyCode.F7);
		foreach (string t in new[] { "music", "music", "music", "sounds", "sounds", "sounds", "sounds", "sounds",
			"vibration", "vibration", "vibration" })
			h.Tap(t);
		// Three music, five sounds and three vibration taps record this string in CHEAT.
		Assert.Equal("AAABBBBBCCC", PlayerPrefs.GetString("CHEAT"));
		h.Tap("notifications");
		// After the notifications tap, money and level read 20 and 0, and the toggle still
		// flipped.
		Assert.Equal(20, PlayerPrefs.GetInt("money"));
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, PlayerPrefs.GetInt("notifications"));
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void NineTapsOnTheShopTitleClearThePrefsAndLoadTheSceneAgain()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Key(KeyCode.F7);
		h.Tap("open purchace");
		GameObject lobby = Find("tittle_screen");
		for (int i = 0; i < 8; i++) h.Tap("purchace 0");
		// The secret count rises with each of the first eight taps, while money and the lobby
		// object stay the same.
		Assert.Equal(8, PlayerPrefs.GetInt("reset_secret"));
		Assert.Equal(20, PlayerPrefs.GetInt("money"));
		Assert.Same(lobby, Find("tittle_screen"));
		// a floating text still fading when the scene goes leaves the count of texts on the screen
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("+1 EXTRA TRY");
		h.Wait(0.1f);
		// One floating text is counted while it fades.
		Assert.Equal(1, UpAndFade.odpocet);
		h.Tap("purchace 0");
		// The ninth tap resets the count of texts, clears the prefs and loads the scene again, so
		// a single new lobby object remains.
		Assert.Equal(0, UpAndFade.odpocet);
		Assert.Equal(0, PlayerPrefs.GetInt("reset_secret"));
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.NotSame(lobby, Find("tittle_screen"));
		Assert.Single(EngineHost.Objects, o => o.name == "tittle_screen");
		Assert.Equal(0, EngineHost.ExceptionCount);
	}

	[Fact]
	public void StepBackLeavesTheMachineForTheLobbyButNotTheLobby()
	{
		Host h = new Host(null);
		h.Wait(1);
		h.Tap("STEP BACK");
		// In the lobby, STEP BACK opens no exit window.
		Assert.Equal(0, State("exit_okno"));
		h.Tap(FirstWorld);
		h.Wait(2);
		Assert.False(Find("tittle_screen").GetComponent<BoxCollider>().enabled);
		h.Tap("STEP BACK");
		// Inside a machine, STEP BACK re-enables the lobby's collider, which marks the return to
		// the lobby.
		Assert.True(Find("tittle_screen").GetComponent<BoxCollider>().enabled);
		Assert.Equal(0, EngineHost.ExceptionCount);
	}
}
