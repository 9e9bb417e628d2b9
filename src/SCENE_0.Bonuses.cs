using UnityEngine;

/// <summary>
/// Scene 0's bonus parts: the bonus screen's rows, the boost ladder, the ad offers'
/// buttons, the quests' open and close buttons, the active boosts in the machine with their
/// counts, the in-game free coins offer, the tap events' particles, and the popups' texts that
/// FX_MANAGER fills (quest completed, tap event rewards).
/// </summary>
public static partial class SCENE_0
{
	static readonly string[] ACTION_OFFERS = { "ACTION_XP_BOOST", "ACTION_2X_LUCK", "ACTION_2X_WINS", "ACTION_FREE_SPINS",
		"ACTION_HYPER_SPINS", "ACTION_UNLOCK_MINIGAME", "ACTION_UNLOCK_NEW_WORLD", "ACTION_LEVELUP", "ACTION_500",
		"ACTION_EXTRA_DICE", "ACTION_EXTRA_CHEST", "ACTION_EXTRA_WOF_SPIN" };

	static partial void scene_bonuses()
	{
		SLOTS slots = cam.GetComponent<SLOTS>();
		FX_MANAGER fx = cam.GetComponent<FX_MANAGER>();

		// the bonus screen: a row for the daily bonus, the hourly chest, the level-up, the boost
		// ladder and the quests, each with its button beside its text
		GameObject bonus = GameObject.Find("bonus_screen");
		string[] rows = { "daily bonus", "hourly bonus", "12h levelup", "open boost", "open bonus" };
		for (int i = 0; i < rows.Length; i++)
		{
			GameObject row = o("button_" + rows[i].Replace(' ', '_'), bonus, 4, 3 - i, -0.3f);
			row.AddComponent<SpriteRenderer>().sprite = S("button_" + rows[i].Replace(' ', '_'));
			btn(row, rows[i], 3, 0.9f);
		}

		// the boost ladder: seven boosts, each under its cover bdb until it is its turn, its done
		// check, its aimer icon and its particles
		GameObject boost = o("boost_screen", null, 0, 30, -24);
		go2(boost, new Vector3(0, 30, -24), new Vector3(0, 0, -24));
		boost.AddComponent<SpriteRenderer>().sprite = S("boost_screen");
		for (int i = 1; i <= 7; i++)
		{
			float x = -7.5f + 2.5f * (i - 1);
			GameObject look = o("visual_look_boost_" + i, boost, x, 0, -0.2f);
			look.AddComponent<SpriteRenderer>().sprite = S("visual_look_boost_" + i);
			btn(look, "boost " + i, 2.2f, 3);
			GameObject bdb = o("bdb", look, 0, 0, -0.2f);
			bdb.AddComponent<SpriteRenderer>().sprite = S("bdb");
			box(bdb, 2.2f, 3);
			o("boost_db_" + i + "_done", boost, x, 0, -0.5f).AddComponent<SpriteRenderer>().enabled = false;
			GameObject iconka = o("iconka", o("boost_aimer_" + i, boost, x, 1.8f, -0.5f), 0, 0, 0);
			iconka.AddComponent<SpriteRenderer>().enabled = false;
			iconka.AddComponent<FX_CONTINUITY>().enabled = false;
			o("FX_" + i, boost, x, 0, -0.6f).AddComponent<ParticleSystem>().enableEmission = false;
		}
		GameObject close_boost = o("button_close_boost", boost, 8.5f, 4, -0.3f);
		close_boost.AddComponent<SpriteRenderer>().sprite = S("button_close_boost");
		btn(close_boost, "close boost", 1.2f, 1.2f);

		// the ad offers and the minigames' extra throw, chest and spin: watch (YES) or not now
		foreach (string a in ACTION_OFFERS)
		{
			GameObject popup = GameObject.Find(a);
			string action = a.Replace("WOF_", "").Replace('_', ' ');
			GameObject yes = o("button_yes", popup, -2, -2.5f, -0.2f);
			yes.AddComponent<SpriteRenderer>().sprite = S(a + "_yes");
			btn(yes, action + " YES", 3, 1);
			GameObject not_now = o("button_not_now", popup, 2, -2.5f, -0.2f);
			not_now.AddComponent<SpriteRenderer>().sprite = S(a + "_not_now");
			btn(not_now, action + " NOT NOW", 3, 1);
		}

		// the quests: opened from the machine, closed on the quests window
		GameObject quests = GameObject.Find("quests_screen");
		GameObject close_quests = o("button_close_quests", quests, 7.5f, 4, -0.3f);
		close_quests.AddComponent<SpriteRenderer>().sprite = S("button_close_quests");
		btn(close_quests, "close bonus", 1.2f, 1.2f);
		GameObject game = GameObject.Find("game_screen");
		GameObject open_quests = o("button_open_quests", game, -7.5f, 4, -1);
		open_quests.AddComponent<SpriteRenderer>().sprite = S("button_open_quests");
		btn(open_quests, "open quests", 1.2f, 1.2f);
		go2(open_quests, new Vector3(-7.5f, 4, -1), new Vector3(-7.5f, 6.5f, -1), new Vector3(-7.5f, 4, -1), new Vector3(-7.5f, 6.5f, -1));

		// the active boosts in the machine: each shows while its counter is above 0 and a tap
		// shows how many are left
		string[] visuals = { "XP_BOOST", "HYPER_SPINS", "2X_LUCK", "2X_WINS", "FREE_SPINS", "COLLECTABLES" };
		for (int i = 0; i < visuals.Length; i++)
		{
			GameObject v = o("action_visual_" + visuals[i], game, -8.5f, 2.5f - 1.2f * i, -1);
			v.AddComponent<SpriteRenderer>().sprite = S("action_visual_" + visuals[i]);
			go2(v, new Vector3(-11, 2.5f - 1.2f * i, -1), new Vector3(-8.5f, 2.5f - 1.2f * i, -1));
			if (visuals[i] != "COLLECTABLES")
				btn(v, "shouw count " + visuals[i].Replace('_', ' ').ToLower(), 1, 1);
		}

		// the in-game free coins offer (its sprite tells the coins)
		GameObject free_coins = o("button_free_spins", game, 7.5f, 2, -1);
		free_coins.AddComponent<SpriteRenderer>().sprite = slots.adv_ingame_start_sprite100;
		btn(free_coins, "free spins", 1.6f, 1.2f);
		Button.setAllButtonsInMainHangarActive(game, false);

		// the tap events' particles: the burst follows the tapped picture
		o("particle_efekt_special_tap", null, 0, 0, -40).AddComponent<ParticleSystem>().gameObject.AddComponent<copy_position_via_update>();
		o("particle_efekt_special_tap_stars", null, 0, 0, -40).AddComponent<ParticleSystem>();
		o("particle_efekt_special_tap_coins", null, 0, 0, -40).AddComponent<ParticleSystem>();
		// once its time is up the event shrinks away and is gone
		foreach (GameObject ev in new GameObject[] { slots.TAP_EXP_EVENT, slots.TAP_MONEY_EVENT })
		{
			FX_CONTINUITY end = ev.GetComponent<FX_CONTINUITY>();
			end.list_of_scales = new Vector3[] { Vector3.zero };
			end.list_of_state_timer = new int[] { 90 };
			end.destroy_at_end = true;
		}

		// the popups FX_MANAGER fills: the completed quest and the tap events' rewards
		fx.quest_completed_reward_fx_prefab = bonus_popup("quest_completed_reward_fx_prefab", "qc_txt_nadpis:", "qc_txt_plnenie:", "qc_bg_odmena");
		fx.tap_exp_reward_fx_prefab = bonus_popup("tap_exp_reward_fx_prefab", "tap_exp_reward_text:");
		fx.tap_money_reward_fx_prefab = bonus_popup("tap_money_reward_fx_prefab", "tap_money_reward_text:");
	}

	/// <summary>A popup effect shown for three seconds: its picture and its parts ("name:" a
	/// text, else a sprite).</summary>
	static GameObject bonus_popup(string name, params string[] parts)
	{
		GameObject p = template(name);
		p.transform.position = new Vector3(0, 0, -35);
		p.AddComponent<SpriteRenderer>().sprite = S(name);
		p.AddComponent<SelfDestroyTimer>().odpocet = 180;
		for (int i = 0; i < parts.Length; i++)
		{
			GameObject part = o(parts[i].TrimEnd(':'), p, 0, 1 - i, -0.1f);
			if (parts[i].EndsWith(":")) txt(part, "");
			else part.AddComponent<SpriteRenderer>();
		}
		return prefab(p);
	}
}
