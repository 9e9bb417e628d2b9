using UnityEngine;

/// <summary>
/// Scene 0's slot machine (the spin): the reels SLOT_MACHINE/slot_line_1..7 that SLOTS.tick runs
/// and SPIN_STRATEGY_REELS places, the paylines lines_info_all, the money, bet, win and level
/// labels, the top bar with its back button, the machine's buttons (start spin, bet, lines, fast
/// mode, auto spin, paytable), the level-up window, and the giga win count-up that waits for its
/// collect tap.
/// </summary>
public static partial class SCENE_0
{
	static partial void scene_spin()
	{
		GameObject game = GameObject.Find("game_screen");
		SLOTS slots = cam.GetComponent<SLOTS>();
		FX_MANAGER fx = cam.GetComponent<FX_MANAGER>();

		// the reels: REELS_ENABLED sets each slot_line's x for the world's layout, tick moves them
		// down and hangs the pooled symbols on them
		GameObject machine = o("SLOT_MACHINE", game, -1.5f, 0, 0);
		machine.AddComponent<Zemetras>();
		machine.AddComponent<SpriteRenderer>().sprite = S("SLOT_MACHINE");
		for (int i = 1; i <= 7; i++)
			o("slot_line_" + i, machine, SPIN_STRATEGY_REELS.get_x_from_column(i), 0, -0.1f);

		// the paylines shown while a line pays (hidden until claim_reward); each line's colour
		// also tints the markers put on its symbols
		GameObject lines = o("lines_info_all", null, 0, 0, 19.4f);
		for (int i = 1; i <= 20; i++)
		{
			SpriteRenderer line = o("" + i, lines, 0, 0, 0).AddComponent<SpriteRenderer>();
			line.sprite = S("line_" + i);
			line.color = new Color(1 - (i - 1) / 20f, (i % 4) / 3f, (i - 1) / 20f);
			line.enabled = false;
		}
		slots.mark_prefab.tag = "mark";

		// the top bar, over the lobby and the machine alike: money, level and the level bar
		GameObject bar = o("top_bar", null, 0, 4.3f, 10);
		txt(o("txt_money", bar, -4.5f, 0, -0.1f), "0");
		txt(o("txt_level", bar, 2.2f, 0, -0.1f), "1");
		GameObject level_bar = o("level_bar", bar, 3, 0, -0.05f);
		level_bar.AddComponent<SpriteRenderer>().sprite = S("level_bar");
		txt(o("txt_experience", bar, 4, 0, -0.1f), "");
		// the back button: the exit window in the lobby, back to the lobby from a machine
		btn(o("button_return_to_menu", bar, 8.45f, -0.1f, -12), "return to menu", 0.7f, 0.7f).gameObject.AddComponent<SpriteRenderer>().sprite = S("button_return_to_menu");

		// the machine's labels and buttons
		txt(o("txt_total_bet", game, -3, -3.4f, -1), "0");
		txt(o("txt_total_win", game, 1.5f, -3.4f, -1), "$ 0");
		btn(o("button_lines", game, -7, -4.3f, -1), "lines", 1.6f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("button_lines");
		btn(o("button_max_lines", game, -5.2f, -4.3f, -1), "max lines", 1.6f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("button_max_lines");
		btn(o("button_bet", game, -3.4f, -4.3f, -1), "bet", 1.6f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("button_bet");
		btn(o("button_max_bet", game, -1.6f, -4.3f, -1), "max bet", 1.6f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("button_max_bet");
		btn(o("button_fast_mode", game, 0.2f, -4.3f, -1), "fast mode", 1.6f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("button_fast_mode");
		btn(o("button_paytable", game, 2, -4.3f, -1), "paytable", 1.6f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("button_paytable");
		GameObject start = o("button_start_spin", game, 7.5f, -4.3f, -1);
		btn(start, "start spin", 1.6f, 1.2f);
		start.AddComponent<scale_by_state>().list_of_scales = new Vector3[] { Vector3.one, Vector3.one * 0.9f };
		o("B1", start, 0, 0, -0.1f).AddComponent<SpriteRenderer>().sprite = slots.start_spin_btn;

		// auto spin: the three counts beside the spin button; bg1 is the idle look, bg2 with the
		// spins left shows while it runs
		GameObject options = o("spin_options", game, 7.5f, -1.5f, -1);
		go2(options, options.transform.localPosition);
		btn(o("button_auto_spin_5", options, 0, 1, 0), "auto spin 5", 1.4f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("auto_spin_5");
		btn(o("button_auto_spin_20", options, 0, 0, 0), "auto spin 20", 1.4f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("auto_spin_20");
		btn(o("button_auto_spin_100", options, 0, -1, 0), "auto spin 100", 1.4f, 0.8f).gameObject.AddComponent<SpriteRenderer>().sprite = S("auto_spin_100");
		o("auto_spin_bg1", game, 7.5f, -1.5f, -0.9f).AddComponent<SpriteRenderer>().sprite = S("auto_spin_bg1");
		GameObject bg2 = o("auto_spin_bg2", game, 7.5f, -3.2f, -1.2f);
		bg2.AddComponent<SpriteRenderer>().sprite = S("auto_spin_bg2");
		txt(o("auto_spin_txt", bg2, 0, 0, -0.1f), "");

		// the machine waits hidden in the lobby, like the rest of game_screen
		Button.setAllButtonsInMainHangarActive(game, false);

		// the level-up window (its 12 h checker is the start's): it comes down (goTo2 state 1)
		// once the spins reach the level's requirement; "levelup" takes it once it is below y 7
		GameObject level_up = GameObject.Find("level_up");
		level_up.AddComponent<SpriteRenderer>().sprite = S("level_up");
		go2(level_up, new Vector3(0, 30, -5), new Vector3(0, 0.3f, -5));
		btn(o("levelup", level_up, 0, -3.6f, -0.2f), "levelup", 3, 1).gameObject.AddComponent<SpriteRenderer>().sprite = S("levelup");

		fx.fx_giga_win_collect_prefab = giga_win_collect();

		// the tap events of five fragments: their picture swells on each tap (the tap's
		// "tap exp speedup" or "tap money speedup" sets its swell)
		foreach (GameObject tap in new GameObject[] { slots.TAP_EXP_EVENT, slots.TAP_MONEY_EVENT })
			tap.transform.Find("inside/bg").GetComponent<FX_CONTINUITY>().list_of_state_timer = new int[] { 4, 1000 };
	}

	/// <summary>
	/// The giga win: tagged "giga win", its number "txt" counts up to the win (FX_MANAGER sets
	/// money_goto), a tap anywhere on it ("giga win speedup") quickens the count and the collect
	/// button, and "button" ("giga win collect") comes up after a while and pays the win.
	/// </summary>
	static GameObject giga_win_collect()
	{
		GameObject g = template("fx_giga_win_collect_prefab");
		g.tag = "giga win";
		g.transform.position = new Vector3(0, 0, -28);
		g.transform.localScale = Vector3.one * 0.5f;
		g.AddComponent<SpriteRenderer>().sprite = S("fx_giga_win_collect_prefab");
		FX_CONTINUITY grow = g.AddComponent<FX_CONTINUITY>();
		grow.list_of_scales = new Vector3[] { Vector3.one };
		grow.list_of_state_timer = new int[] { 600 };
		btn(g, "giga win speedup", 40, 25);
		GameObject number = o("txt", g, 0, 0.5f, -0.1f);
		txt(number, "0");
		number.AddComponent<money_anim_napocitavanie>();
		GameObject collect = o("button", g, 0, -30, -0.2f);
		collect.AddComponent<SpriteRenderer>().sprite = S("giga_win_collect");
		btn(collect, "giga win collect", 3, 1.2f);
		FX_CONTINUITY rise = collect.AddComponent<FX_CONTINUITY>();
		rise.list_of_positions = new Vector3[] { new Vector3(0, -30, -0.2f), new Vector3(0, -3, -0.2f) };
		rise.list_of_state_timer = new int[] { 240, 241 };
		return prefab(g);
	}
}
