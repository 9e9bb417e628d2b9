using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's start class: builds scene 0 as the Unity scene holds it, the Main Camera with the
/// managers the scripts reach through Camera.main and FindObjectOfType, the screens whose state
/// the scripts read, and the inspector fields: prefabs as templates, blank sprites and clips for
/// the art. Objects the scripts only look up by name are left to GameObject.Find.
/// </summary>
public static partial class SCENE_0
{
	static GameObject cam;

	public static void build(int level)
	{
		// the title screen (lobby) first: ALL.Awake looks up its SLOT_WORLDS_MANAGER and a Button
		GameObject tittle = o("tittle_screen", null, 0, 0, 60);
		box(tittle, 40, 25);
		GameObject posuv = o("POSUV_SVETOV", tittle, -6.925f, 0.3f, 0);
		posuv.transform.position = new Vector3(-6.925f, 0.3f, 0);
		posuv.AddComponent<posuv_svetov>();
		posuv.AddComponent<pos_restraint>();
		SLOT_WORLDS_MANAGER swm = posuv.AddComponent<SLOT_WORLDS_MANAGER>();
		swm.slot_world_prefab = world_tile("slot_world_prefab");
		swm.slot_world_prefab_NO_ANIM = world_tile("slot_world_prefab_NO_ANIM");
		swm.slot_worlds = sprites("slot_world_", 70);
		swm.action_code = sprites("action_code_", 8);
		swm.buy_sprites = sprites("buy_", 9);
		// a tile below the first price tier keeps the prefab's buy sprite: the cheapest
		swm.slot_world_prefab.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = swm.buy_sprites[0];
		swm.slot_world_prefab_NO_ANIM.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = swm.buy_sprites[0];

		GameObject home = o("button_home_posuvnik", tittle, 7.5f, -4f, -1);
		btn(home, "home posuvnik", 1.2f, 1.2f);
		go2(home, new Vector3(7.5f, -6f, -1), new Vector3(7.5f, -4f, -1));
		home.AddComponent<home_posuvnik>();

		GameObject music = o("music", null, 0, 0, 0);
		music.AddComponent<AudioSource>();
		Soundtrack soundtrack = music.AddComponent<Soundtrack>();
		soundtrack.skladby = new AudioClip[] { clip("skladba_1"), clip("skladba_2"), clip("skladba_3") };

		// the Main Camera with the managers
		cam = new GameObject("Main Camera");
		cam.SetActive(false);
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -500);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
		cam.AddComponent<SystemZaznamenaniKliknutia>();
		cam.AddComponent<SystemZaznamenaniaKliknutia2>();
		cam.AddComponent<ALL>();
		cam.AddComponent<ALL_screenshot>();
		cam.AddComponent<GameEngine>();
		cam.AddComponent<zapni_vypni_blur>();
		cam.AddComponent<NOTIFICATION_MANAGER>();
		cam.AddComponent<PaymentsScript>();
		SOUND_MANAGER sm = cam.AddComponent<SOUND_MANAGER>();
		placeholders(sm);
		FX_MANAGER fx = cam.AddComponent<FX_MANAGER>();
		placeholders(fx);
		foreach (string f in FX_PREFABS) set(fx, f, f.StartsWith("PFX_") ? particles(f) : effect(f));
		// a minigame's reward effect holds the label FX_MANAGER writes the reward into
		foreach (string g in new string[] { "cards", "wheel_of_fortune", "roulette", "shell", "treasure", "hourly_treasure", "dice" })
			set(fx, g + "_game_reward_fx_prefab", bonus_popup(g + "_game_reward_fx_prefab", "FX_" + g + "_game_reward_txt:"));
		fx.fx_text_prefab = label("fx_text_prefab");
		fx.new_world_unlocked_prefab = effect("new_world_unlocked_prefab");
		fx.new_world_unlocked_prefab.tag = "new_world_unlocked";
		fx.new_world_unlocked_prefab.transform.Find("tittle").gameObject.AddComponent<SpriteRenderer>();

		QUESTS_MANAGER qm = cam.AddComponent<QUESTS_MANAGER>();
		placeholders(qm);
		SLOTS slots = cam.AddComponent<SLOTS>();
		placeholders(slots);
		slots._GOOGLE_ANALYTICS = cam.AddComponent<GoogleAnalyticsV4>();
		slots.cisla_do_5 = new List<Sprite>(sprites("cislo_", 6));
		foreach (string f in SLOTS_EFFECTS) set(slots, f, effect(f));
		slots.reward_boom_prefab = label("reward_boom_prefab");
		slots.reward_boom_prefab_with_only_bigger_fx = label("reward_boom_prefab_with_only_bigger_fx");
		foreach (string f in SLOTS_HINTS) set(slots, f, hint(f));
		// each collectable that lands pops up its own award: the bg shows which one, the button gives it
		Sprite[] awards = { slots.collectable_award_2x_experience, slots.collectable_award_2x_luck, slots.collectable_award_2x_win,
			slots.collectable_award_free_spin, slots.collectable_award_hyper_spin };
		string[] sets = { "soccer", "ocean", "oasis", "jungle", "booty_hunt", "egypt", "beach", "sushi", "hockey" };
		for (int i = 0; i < sets.Length; i++)
			set(fx, "fx_b_collectables_" + sets[i] + "_prefab", award("fx_b_collectables_" + sets[i] + "_prefab", awards[i % awards.Length]));
		slots.CARD_GAME = minigame("CARD_GAME", typeof(CARD_MANAGER), CARD_PARTS);
		slots.CARD_GAME.GetComponent<CARD_MANAGER>().cards = sprites("card_", 2);
		for (int i = 1; i <= 4; i++)
		{
			FX_CONTINUITY deck = slots.CARD_GAME.transform.Find("CARD_DECK_" + i).gameObject.AddComponent<FX_CONTINUITY>();
			deck.list_of_state_timer = new int[] { 30 };
			deck.destroy_at_end = true;
			deck.enabled = false;
		}
		ladder_marker(slots.CARD_GAME, "cards_selected");
		darks(slots.CARD_GAME, "button_red_dark", "button_black_dark", "button_stop_dark");
		slots.DICE_GAME = minigame("DICE_GAME", typeof(DICE_MANAGER), DICE_PARTS);
		slots.COIN_GAME = minigame("COIN_GAME", typeof(COIN_MANAGER), COIN_PARTS);
		ladder_marker(slots.DICE_GAME, "dicewin_selected");
		darks(slots.DICE_GAME, "button_odd_numbers_dark", "button_even_numbers_dark", "button_dice_end_dark");
		ladder_marker(slots.COIN_GAME, "dicewin_selected");
		darks(slots.COIN_GAME, "button_odd_numbers_dark", "button_even_numbers_dark", "button_dice_end_dark");
		// no cash-out before a first win: the end button starts under its dark copy, which a win uncovers
		foreach (Transform d in new Transform[] { slots.CARD_GAME.transform.Find("button_stop_dark"),
			slots.DICE_GAME.transform.Find("button_dice_end_dark"), slots.COIN_GAME.transform.Find("button_dice_end_dark") })
		{
			d.GetComponent<SpriteRenderer>().enabled = true;
			d.GetComponent<BoxCollider>().enabled = true;
		}
		slots.MANY_CHESTS_GAME = minigame("MANY_CHESTS_GAME", typeof(MANY_CHESTS_MANAGER), MANY_CHESTS_PARTS);
		slots.ROLL_GAME = minigame("ROLL_GAME", typeof(ROLL_MANAGER), ROLL_PARTS);
		// the call to pick, shown by ROLL_MANAGER.choose2 once the rotor has slowed
		TextMesh choose = slots.ROLL_GAME.transform.Find("txt_choose_is_ready").GetComponent<TextMesh>();
		choose.text = "CHOOSE A CHEST";
		choose.GetComponent<MeshRenderer>().enabled = false;
		slots.SHELL_GAME = minigame("SHELL_GAME", typeof(SHELL_MANAGER), SHELL_PARTS);
		slots.TREASURE_GAME = minigame("TREASURE_GAME", typeof(TREASURE_MANAGER_SCRIPT), TREASURE_PARTS);
		slots.HOURLY_REWARD_GAME = minigame("HOURLY_REWARD_GAME", typeof(TREASURE_MANAGER_SCRIPT), TREASURE_PARTS);
		slots.HOURLY_REWARD_GAME.GetComponent<TREASURE_MANAGER_SCRIPT>().game_as_hourly_reward = true;
		for (int i = 1; i <= 3; i++)
		{
			FX_CONTINUITY shell = slots.SHELL_GAME.transform.Find("shell" + i).gameObject.AddComponent<FX_CONTINUITY>();
			shell.list_of_positions = new Vector3[2];
			shell.list_of_positions_SPEED = new float[] { 3, 3 };
			shell.list_of_state_timer = new int[] { 5, 10 };
			shell.enabled = false;
		}
		slots.SHELL_GAME.transform.Find("shell_ball/fx").gameObject.AddComponent<scale_by_state>();
		for (int i = 1; i <= 12; i++) pop(slots.MANY_CHESTS_GAME.transform.Find("chest_" + i).gameObject, Vector3.one);
		pop(slots.MANY_CHESTS_GAME.transform.Find("death_symbol").gameObject, Vector3.zero);
		for (int i = 1; i <= 3; i++)
		{
			pop(slots.TREASURE_GAME.transform.Find("chest" + i).gameObject, Vector3.one);
			pop(slots.HOURLY_REWARD_GAME.transform.Find("chest" + i).gameObject, Vector3.one);
		}
		slots.WHEEL_OF_FORTUNE_GAME = minigame("WHEEL_OF_FORTUNE_GAME", typeof(WHEEL_OF_FORTUNE_MANAGER), WHEEL_PARTS);
		slots.WHEEL_OF_FORTUNE_GAME.transform.Find("koleso").gameObject.AddComponent<KOLESO_ROTATION_SCRIPT>();
		darks(slots.WHEEL_OF_FORTUNE_GAME, "button_wheel_start_spin_dark");
		slots.item_sprites = new List<Sprite>(sprites("item_", 700));
		slots.TAP_EXP_EVENT = tap_event("TAP_EXP_EVENT", typeof(tap_exp_claim), "tap exp speedup");
		slots.TAP_MONEY_EVENT = tap_event("TAP_MONEY_EVENT", typeof(tap_money_claim), "tap money speedup");
		SLOTS.RATE_GAME_URL = "market://details?id=slots.placeholder";
		slots.FACEBOOK_URL = "https://facebook.example/slots.placeholder";
		cam.SetActive(true);

		// timers kept in PlayerPrefs by their object's name
		daily_window();
		checker(o("hourly_bonus", null, 0, 30, -5), 0, 0, 1, 0, false);
		btn(checker(o("wheel_of_fortune_HOURLY", tittle, -7.5f, -3.5f, -1), 0, 0, 1, 0, false).gameObject, "wheel of fortune timed", 1.5f, 1.5f).gameObject.AddComponent<WOF_HOURLY>();
		o("wheel_of_fortune_HOURLY_SR", tittle, -7.5f, -3.5f, -1.1f).AddComponent<SpriteRenderer>().sprite = S("wheel_of_fortune_HOURLY");
		txt(o("txt_wheel_of_fortune_timer", tittle, -7.5f, -4.3f, -1.2f), "");
		checker(o("level_up", null, 0, 30, -5), 0, 0, 12, 0, false);
		quests_screen();
		checker(o("quest_abadon_timer", null, 0, 30, -5), 0, 30, 0, 0, true);
		checker(o("LOBBY_SVETY_SALE_REWARD_1", null, 0, 30, -5), 0, 0, 0, 2, true);
		checker(o("LOBBY_SVETY_SALE_REWARD_2", null, 0, 30, -5), 0, 0, 0, 3, true);
		checker(o("LOBBY_SVETY_SALE_REWARD_3", null, 0, 30, -5), 0, 0, 0, 5, true);
		checker(o("LOBBY_SVETY_ACTION_REWARD_1", null, 0, 30, -5), 0, 0, 4, 0, false);
		checker(o("LOBBY_SVETY_ACTION_REWARD_2", null, 0, 30, -5), 0, 0, 8, 0, true);
		checker(o("LOBBY_SVETY_ACTION_REWARD_3", null, 0, 30, -5), 0, 0, 12, 0, true);

		// screens whose state the popups check before they open
		GameObject statistika = o("STATISTIKA", null, 0, 40, 0);
		STATISTIKA st = statistika.AddComponent<STATISTIKA>();
		GameObject bod = template("bod");
		bod.AddComponent<SpriteRenderer>().sprite = S("bod");
		txt(o("txt", bod, 0, 0.5f, -0.1f), "");
		st.bod = prefab(bod);
		st.enabled = false;
		foreach (string s in new string[] { "options_screen", "paytable_screen", "purchase_screen", "bonus_screen", "exit_okno" })
			popup(s, -28);
		// the exit window's answers, shrunk and hidden with it
		GameObject exit = GameObject.Find("exit_okno");
		btn(o("button_exit_confirm_yes", exit, -2, -2.5f, -0.1f), "exit confirm yes", 3, 1).gameObject.AddComponent<SpriteRenderer>();
		btn(o("button_exit_confirm_no", exit, 2, -2.5f, -0.1f), "exit confirm no", 3, 1).gameObject.AddComponent<SpriteRenderer>();
		// the texts of the screens, shown with their screen
		paytable_screen();
		texts("bonus_screen", "txt_dr", "txt_h", "txt_dl");

		GameObject rate = o("rate_game_window", null, 0, 30, -5);
		go2(rate, new Vector3(0, 30, -5), new Vector3(0, 0.3f, -5));
		checker(rate, 0, 0, 0, 3, true);
		rate.AddComponent<RATE_GAME_SCRIPT>();
		rate.AddComponent<DAILY_BONUS_SCRIPT>();

		// the ad offers (SCENE_0.Bonuses.cs): popups, each with its own cooldown but the minigames' extras
		foreach (string a in ACTION_OFFERS)
		{
			GameObject offer = popup(a, -26);
			if (!a.StartsWith("ACTION_EXTRA")) checker(offer, 0, 30, 0, 0, true);
		}
		checker(popup("ACTION_NO_INTERNET", -26), 0, 10, 0, 0, false);

		sale("SALE_200", 1).AddComponent<SALE_200_SCRIPT>();
		sale("SALE_300", 2).AddComponent<SALE_300_SCRIPT>();
		sale("SALE_400", 3).AddComponent<SALE_400_SCRIPT>();
		sale("SALE_1000", 4).AddComponent<SALE_1000_SCRIPT>();
		GameObject in_purchace = o("SALE_TIME_LIMITED_ACTION_IN_PURCHACE", GameObject.Find("purchase_screen"), 0, 3, -0.3f);
		txt(o("txt", in_purchace, 0, 0, -0.1f), "");
		in_purchace.AddComponent<in_purchace_sale_odpocet>();

		GameObject forced = o("button_forced_bonus_adv", tittle, 7.5f, 2.5f, -1);
		forced.AddComponent<SpriteRenderer>().enabled = false;
		txt(o("txt", forced, 0, -0.6f, -0.1f), "").GetComponent<MeshRenderer>().enabled = false;
		btn(forced, "forced bonus adv", 1.2f, 1.2f).enabled = false;
		forced.GetComponent<BoxCollider>().enabled = false;
		forced.AddComponent<forced_bonus_adv_textovy_odpocet>();

		// the stake popup of the minigames: each option reads its stake from its own text
		GameObject risk = popup("minigame_risk", -15);
		txt(o("txt_nadpis", risk, 0, 3, -0.1f), "");
		txt(o("txt_score_help", risk, 0, -3.5f, -0.1f), "");
		o("minigame_type_icon", risk, 0, 2, -0.1f).AddComponent<SpriteRenderer>();
		for (int i = 1; i <= 3; i++)
		{
			GameObject option = o("option" + i, risk, -4 + 4 * (i - 1), 0, -0.2f);
			option.AddComponent<SpriteRenderer>().sprite = S("option" + i);
			btn(option, "minigame risk choose " + i, 3, 2);
			txt(o("txt", option, 0, 0, -0.1f), "");
		}
		btn(o("button_minigame_enter", risk, 0, -2.5f, -0.2f), "minigame enter", 3, 1).gameObject.AddComponent<SpriteRenderer>();
		btn(o("button_minigame_risk_close", risk, 6, 3, -0.2f), "minigame risk choose popup close", 1, 1).gameObject.AddComponent<SpriteRenderer>();

		// the offer to play the world a new level has unlocked (enter_new_world_bonus shows it)
		GameObject new_world = o("button_new_world_unlocked_bonus", null, 11, -2.9f, -3);
		new_world.AddComponent<SpriteRenderer>().sprite = S("button_new_world_unlocked_bonus");
		btn(new_world, "new world unlocked bonus2", 2, 1.5f);
		// below the reels and the lobby row, clear of the machine's and the lobby's buttons
		go2(new_world, new Vector3(11, -2.9f, -3), new Vector3(4.5f, -2.9f, -3), new Vector3(2.3f, -2.9f, -3));
		new_world.AddComponent<screen_resolution_POSITION_FIX>();
		new_world.AddComponent<enter_new_world_bonus>();

		// the machine screen starts hidden
		GameObject game = o("game_screen", null, 0, 0, 20);
		// the minigame button: below the screen until a free play waits (state 1)
		GameObject minigame_button = o("button_mini_game_enter", game, 6f, -6.5f, -1);
		minigame_button.AddComponent<SpriteRenderer>();
		btn(minigame_button, "minigame risk choose popup", 1.5f, 1.5f);
		go2(minigame_button, new Vector3(6f, -6.5f, -1), new Vector3(6f, -3.5f, -1));
		Button.setAllButtonsInMainHangarActive(game, false);

		// the machine (SCENE_0.Machine.cs), the bonuses (.Bonuses.cs), the shop (.Shop.cs) and the options (.Options.cs)
		scene_spin();
		scene_bonuses();
		scene_shop();
		scene_options();
	}

	static partial void scene_spin();
	static partial void scene_bonuses();
	static partial void scene_shop();
	static partial void scene_options();

	// ------------------------------------------------------------------ names of prefab fields

	static readonly string[] FX_PREFABS = {
		"fx_a_star1_prefab", "fx_a_star2_prefab", "fx_a_star3_prefab",
		"fx_a_extra_spin_prefab", "fx_a_good_prefab", "fx_a_wow_prefab", "fx_a_well_done_prefab", "fx_a_super_prefab",
		"fx_a_nice_prefab", "fx_a_brilliant_prefab", "fx_a_perfect_prefab", "fx_a_ultra_score_prefab",
		"fx_a_mega_win_prefab", "fx_a_giga_win_prefab", "fx_a_gigantic_prefab", "fx_giga_win_collect_prefab",
		"fx_a_extra_star_experience_prefab", "tap_exp_reward_fx_prefab", "tap_money_reward_fx_prefab",
		"combo_2x_fx_prefab", "combo_3x_fx_prefab", "combo_4x_fx_prefab", "combo_5x_fx_prefab", "vertical_line_fx_prefab",
		"fx_a_exp_fragment_found_prefab", "fx_a_money_fragment_found_prefab",
		"new_world_unlocked_prefab", "quest_completed_reward_fx_prefab", "tri_ziare_prefab", "free_spin_prefab",
		"line_lightup_prefab",
		"PFX_zablesky1", "PFX_zablesky2", "PFX_zablesky3", "PFX_anomaly", "PFX_ziara", "PFX_ziara_zospodu",
		"PFX_kruhovo_elektricky", "PFX_kruhovo_particlovy", "PFX_particle_z_okrajov1", "PFX_particle_z_okrajov2",
		"PFX_particle_zo_stredu", "PFX_particle_efekt1", "PFX_particle_efekt2", "PFX_particle_efekt3",
		"PFX_particle_efekt4", "PFX_particle_efekt5", "PFX_particle_efekt6", "PFX_mince_spread_zo_stredu",
		"PFX_mince_spread_zo_spodu", "PFX_mince_dazd_na_obrazovke", "PFX_mince_dazd_z_hora", "PFX_mince_dazd_z_dola",
		"PFX_mince_dazd_z_dola_nahodily", "PFX_mince_dazd_z_miesta_ktore_sa_pohybuje", "PFX_mince_dazd_vpravo",
		"PFX_mince_dazd_vlavo", "PFX_money_to_experience", "PFX_ruby_dazd_z_hora", "PFX_stars_dazd_z_hora",
		"PFX_stvorlistok_dazd_z_hora", "boom1_prefab", "boom2_prefab", "boom3_prefab",
		"fx_a_claim_cards", "fx_a_claim_shells", "fx_a_claim_wheel", "fx_a_claim_treasures", "fx_a_claim_dices",
		"fx_a_claim_coin", "fx_a_claim_roll", "fx_a_claim_many_chests",
	};

	static readonly string[] SLOTS_EFFECTS = {
		"reward_jackpot_prefab", "reward_jackpot_prefab_coin_drop", "reward_jackpot_prefab_dice_drop",
		"reward_jackpot_prefab_with_no_blur_tag_bezvlny", "mark_prefab",
	};

	static readonly string[] SLOTS_HINTS = {
		"napoveda_boost_inside", "napoveda_extra", "napoveda_hourly", "napoveda_ingame_quests",
		"napoveda_inside_paytable", "napoveda_quests", "napoveda_start_game", "napoveda_wheel_of_fortune",
	};

	/// <summary>The button of each hint above: the case that closes it.</summary>
	static readonly string[] HINT_CLOSE = {
		"close napoveda", "close napoveda get coins", "close napoveda", "close napoveda",
		"close napoveda", "close napoveda", "close napoveda start game", "close napoveda wheel",
	};

	// ------------------------------------------------------------------ the minigames' parts
	// Each part: "name" (a sprite), "name|action" (a button), "name:" (a text), "name!" (a
	// Rigidbody), "name@x,y,z" places it; "a/b" is a child of an earlier part.

	static readonly string[] LADDER = { "vyhry_txt1:@3,1.5,-0.2", "vyhry_txt2:@3,0.5,-0.2", "vyhry_txt3:@3,-0.5,-0.2", "vyhry_txt4:@3,-1.5,-0.2" };

	static readonly string[] CARD_PARTS = Join(LADDER, new string[] {
		"CARD_DECK_1@-3,0,-0.2", "CARD_DECK_1/undercard", "CARD_DECK_2@-1.5,0,-0.2", "CARD_DECK_2/undercard",
		"CARD_DECK_3@0,0,-0.2", "CARD_DECK_3/undercard", "CARD_DECK_4@1.5,0,-0.2", "CARD_DECK_4/undercard",
		"cards_selected@-3,0,-0.3", "button_red|card game red@-2,-3,-0.5", "button_black|card game black@0,-3,-0.5",
		"button_cards_end|card game end@2,-3,-0.5", "button_red_dark@-2,-3,-0.6", "button_black_dark@0,-3,-0.6",
		"button_stop_dark@2,-3,-0.6" });

	static readonly string[] DICE_PARTS = Join(LADDER, new string[] {
		"DICE_CAMERA", "dice1!@-1,-29.5,0", "dice1/dice_1@0,0.5,0", "dice1/dice_6@0,-0.5,0", "dice1/dice_2@0.5,0,0",
		"dice1/dice_5@-0.5,0,0", "dice1/dice_3@0,0,0.5", "dice1/dice_4@0,0,-0.5",
		"dice2!@1,-29.5,0", "dice2/dice_1@0,0.5,0", "dice2/dice_6@0,-0.5,0", "dice2/dice_2@0.5,0,0",
		"dice2/dice_5@-0.5,0,0", "dice2/dice_3@0,0,0.5", "dice2/dice_4@0,0,-0.5",
		"dicewin_selected@3,1.5,-0.3", "button_odd_numbers|dice game odd@-2,-3,-0.5", "button_even_numbers|dice game even@0,-3,-0.5",
		"button_dice_end|dice game end@2,-3,-0.5", "button_odd_numbers_dark@-2,-3,-0.6", "button_even_numbers_dark@0,-3,-0.6",
		"button_dice_end_dark@2,-3,-0.6" });

	static readonly string[] COIN_PARTS = Join(LADDER, new string[] {
		"COIN_CAMERA", "coin!@0,-29.5,0", "coin/side1@0,0.05,0", "coin/side2@0,-0.05,0",
		"dicewin_selected@3,1.5,-0.3", "button_odd_numbers|coin game odd@-2,-3,-0.5", "button_even_numbers|coin game even@0,-3,-0.5",
		"button_dice_end|coin game end@2,-3,-0.5", "button_odd_numbers_dark@-2,-3,-0.6", "button_even_numbers_dark@0,-3,-0.6",
		"button_dice_end_dark@2,-3,-0.6" });

	static readonly string[] MANY_CHESTS_PARTS = {
		"win_txt:@0,3,-0.2", "win_txt2:@0,2.4,-0.2", "death_symbol@0,0,-0.6",
		"chest_1|chestky 1@-4.5,1,-0.3", "chest_2|chestky 2@-1.5,1,-0.3", "chest_3|chestky 3@1.5,1,-0.3", "chest_4|chestky 4@4.5,1,-0.3",
		"chest_5|chestky 5@-4.5,-0.5,-0.3", "chest_6|chestky 6@-1.5,-0.5,-0.3", "chest_7|chestky 7@1.5,-0.5,-0.3", "chest_8|chestky 8@4.5,-0.5,-0.3",
		"chest_9|chestky 9@-4.5,-2,-0.3", "chest_10|chestky 10@-1.5,-2,-0.3", "chest_11|chestky 11@1.5,-2,-0.3", "chest_12|chestky 12@4.5,-2,-0.3" };

	static readonly string[] ROLL_PARTS = {
		"win_txt:@0,3,-0.2", "txt_choose_is_ready:@0,2.4,-0.2", "rotor@0,0,-0.1", "button_shuffle|start roll game@0,-3,-0.5",
		"rotor/rollchest1|open rollchest1@0,2.5,-0.2", "rotor/rollchest2|open rollchest2@-2.38,0.77,-0.2",
		"rotor/rollchest3|open rollchest3@-1.47,-2.02,-0.2", "rotor/rollchest4|open rollchest4@1.47,-2.02,-0.2",
		"rotor/rollchest5|open rollchest5@2.38,0.77,-0.2" };

	static readonly string[] SHELL_PARTS = {
		"win_txt:@0,3,-0.2", "shell1@-4.59,0.25,-0.7", "shell2@0,0.25,-0.7", "shell3@4.59,0.25,-0.7",
		"button_shell_1|shell1@-4.59,0.25,-0.9", "button_shell_2|shell2@0,0.25,-0.9", "button_shell_3|shell3@4.59,0.25,-0.9",
		"shell_ball@0,-0.5,-0.5", "shell_ball/fx", "button_shuffle|start shell game@0,-3,-0.5" };

	static readonly string[] TREASURE_PARTS = {
		"win_txt:@0,3,-0.2", "chest1@-3,0,-0.3", "chest2@0,0,-0.3", "chest3@3,0,-0.3",
		"button_chest_1|chest1@-3,0,-0.4", "button_chest_2|chest2@0,0,-0.4", "button_chest_3|chest3@3,0,-0.4" };

	static readonly string[] WHEEL_PARTS = {
		"koleso@0,0,-0.2", "wheel_vyhry_info@0,3,-0.3", "wheel_vyhry_info/vyhry_txt:", "button_wheel_start_spin|wheel of fortune spin@0,-3.5,-0.5",
		"button_wheel_start_spin_dark@0,-3.5,-0.6" };

	/// <summary>The marker beside the ladder: goTo2 over the five rungs (state = rungs reached).</summary>
	static void ladder_marker(GameObject game, string name)
	{
		Vector3[] rungs = new Vector3[5];
		for (int i = 0; i < 5; i++) rungs[i] = new Vector3(3, 2.5f - i, -0.3f);
		goTo2 g = game.transform.Find(name).gameObject.AddComponent<goTo2>();
		g.list_of_pos = rungs;
	}

	/// <summary>The darkened copies laid over a game's buttons while a throw or a flip runs:
	/// hidden, with a collider that takes the taps once shown.</summary>
	static void darks(GameObject game, params string[] names)
	{
		foreach (string n in names)
		{
			GameObject d = game.transform.Find(n).gameObject;
			d.GetComponent<SpriteRenderer>().enabled = false;
			box(d, 1.4f, 1.4f).enabled = false;
		}
	}

	/// <summary>A part that pops when picked: a scale_by_state the manager switches on, from its
	/// resting scale to full size.</summary>
	static void pop(GameObject part, Vector3 rest)
	{
		part.transform.localScale = rest;
		scale_by_state sbs = part.AddComponent<scale_by_state>();
		sbs.list_of_scales = new Vector3[] { rest, Vector3.one * 1.15f };
		sbs.enabled = false;
	}

	static string[] Join(string[] a, string[] b)
	{
		List<string> l = new List<string>(a);
		l.AddRange(b);
		return l.ToArray();
	}

	/// <summary>A minigame prefab: its manager on the root (tagged "minigame"), a backdrop that
	/// takes the taps meant for the machine under it, and the parts its manager finds by name.</summary>
	static GameObject minigame(string name, System.Type manager, string[] parts)
	{
		GameObject g = template(name);
		g.tag = "minigame";
		g.transform.position = new Vector3(0, 0, -20);
		g.AddComponent<SpriteRenderer>().sprite = S(name);
		box(g, 40, 25);
		g.AddComponent<colorGoTo_all_sprites_inside>().enabled = false;
		foreach (string part in parts)
		{
			string spec = part, at = null, action = null;
			int i = spec.IndexOf('@');
			if (i >= 0) { at = spec.Substring(i + 1); spec = spec.Substring(0, i); }
			bool body = spec.EndsWith("!");
			if (body) spec = spec.TrimEnd('!');
			bool text = spec.EndsWith(":");
			if (text) spec = spec.TrimEnd(':');
			i = spec.IndexOf('|');
			if (i >= 0) { action = spec.Substring(i + 1); spec = spec.Substring(0, i); }
			Transform parent = g.transform;
			i = spec.LastIndexOf('/');
			if (i >= 0) { parent = g.transform.Find(spec.Substring(0, i)); spec = spec.Substring(i + 1); }
			GameObject p = o(spec, parent.gameObject, 0, 0, 0);
			if (at != null)
			{
				string[] xyz = at.Split(',');
				p.transform.localPosition = new Vector3(float.Parse(xyz[0], System.Globalization.CultureInfo.InvariantCulture),
					float.Parse(xyz[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(xyz[2], System.Globalization.CultureInfo.InvariantCulture));
			}
			if (text) txt(p, "");
			else p.AddComponent<SpriteRenderer>().sprite = S(spec);
			if (action != null) btn(p, action, 1.4f, 1.4f);
			if (body) p.AddComponent<Rigidbody>();
		}
		placeholders(g.AddComponent(manager));
		return prefab(g);
	}

	// ------------------------------------------------------------------ parts of the scene

	/// <summary>A lobby tile: the world's picture with its Button (open_world_N), the level
	/// label, the lock, the buy button with its confirm sprite, and the title sprite.</summary>
	static GameObject world_tile(string name)
	{
		GameObject t = template(name);
		btn(t, "open_world_0", 2.6f, 3.4f);
		GameObject lvl = o("lvl", t, 0, 0.2f, -0.2f);
		txt(lvl, "").GetComponent<MeshRenderer>().enabled = false;
		o("locked", t, 0, 0, -0.1f).AddComponent<SpriteRenderer>().enabled = false;
		GameObject buy = o("buy", t, 0, -1.2f, -0.3f);
		buy.AddComponent<SpriteRenderer>().enabled = false;
		btn(buy, "buy this world", 2f, 0.8f).enabled = false;
		buy.GetComponent<BoxCollider>().enabled = false;
		o("buy2", t, 0, -1.2f, -0.25f).AddComponent<SpriteRenderer>().enabled = false;
		o("action", t, 0, 1.5f, -0.1f).AddComponent<SpriteRenderer>();
		return prefab(t);
	}

	/// <summary>The daily bonus window: seven day tiles, each a Button "daily bonus N" under the
	/// cover db_N that blocks it until its day, and the window's own bg whose action the script
	/// copies from the current day's tile.</summary>
	static void daily_window()
	{
		GameObject w = o("daily_bonus_window", null, 0, 30, -12);
		go2(w, new Vector3(0, 30, -12), new Vector3(0, 0, -12));
		checker(w, 0, 0, 0, 1, false);
		w.AddComponent<SpriteRenderer>().sprite = S("daily_bonus_window");
		btn(o("bg", w, 0, -3.2f, -0.2f), "daily bonus 1", 16, 1.5f);
		for (int i = 1; i <= 7; i++)
		{
			float x = -7.5f + 2.5f * (i - 1);
			GameObject day = o("visual_look_daily_" + i, w, x, 0, -0.2f);
			day.AddComponent<SpriteRenderer>().sprite = S("visual_look_daily_" + i);
			btn(o("bg", day, 0, 0, 0), "daily bonus " + i, 2.2f, 3);
			o("db_" + i, w, x, 0, -0.4f).AddComponent<SpriteRenderer>();
			box(GameObject.Find("db_" + i), 2.2f, 3);
			o("db_" + i + "_done", w, x, 0, -0.5f).AddComponent<SpriteRenderer>().enabled = false;
			o("iconka", o("aimer_" + i, w, x, 1.8f, -0.5f), 0, 0, 0).AddComponent<SpriteRenderer>().enabled = false;
			o("FX_" + i, w, x, 0, -0.6f).AddComponent<ParticleSystem>();
		}
	}

	/// <summary>The paytable: its page background, the current world's ten symbols, the pays
	/// text, the fragment counters of page three, and the page buttons.</summary>
	static void paytable_screen()
	{
		GameObject p = GameObject.Find("paytable_screen");
		o("paytable_pozadie", p, 0, 0, 0.1f).AddComponent<SpriteRenderer>();
		o("options_window_zakryv", p, 0, 0, -0.05f).AddComponent<SpriteRenderer>().enabled = false;
		for (int i = 1; i <= 10; i++)
			o("symboly_" + i, p, -6.3f + 1.4f * (i - 1), 2.5f, -0.1f).AddComponent<SpriteRenderer>();
		txt(o("txt_wintable", p, -6.5f, 1.5f, -0.2f), "");
		txt(o("txt_taps_1", p, -2, -1, -0.2f), "").GetComponent<MeshRenderer>().enabled = false;
		txt(o("txt_taps_2", p, 2, -1, -0.2f), "").GetComponent<MeshRenderer>().enabled = false;
		btn(o("button_paytable_prev", p, -7.5f, -4, -0.3f), "paytable prev", 1.4f, 1).gameObject.AddComponent<SpriteRenderer>();
		btn(o("button_paytable_next", p, 7.5f, -4, -0.3f), "paytable next", 1.4f, 1).gameObject.AddComponent<SpriteRenderer>();
		btn(o("button_close_paytable", p, 7.5f, 4, -0.3f), "close paytable", 1, 1).gameObject.AddComponent<SpriteRenderer>();
	}

	/// <summary>The quests window: three quest cards, each with its texts and the abandon button
	/// "abadon quest0..2".</summary>
	static void quests_screen()
	{
		GameObject q = o("quests_screen", null, 0, 0, -27);
		q.AddComponent<scale_by_state>();
		q.transform.localScale = Vector3.zero;
		checker(q, 0, 0, 1, 0, true);
		q.AddComponent<SpriteRenderer>().sprite = S("quests_screen");
		for (int i = 1; i <= 3; i++)
		{
			GameObject card = o("openup_quest" + i, q, -5 + 5 * (i - 1), 0, -0.2f);
			card.AddComponent<FX_CONTINUITY>();
			o("bg", card, 0, 0, 0).AddComponent<SpriteRenderer>();
			o("bg_odmena", card, 0, -1.5f, -0.1f).AddComponent<SpriteRenderer>();
			txt(o("txt_nadpis", card, 0, 1, -0.1f), "");
			txt(o("txt_plnenie", card, 0, 0, -0.1f), "");
			GameObject abadon = o("bg_abadon", card, 0, -2.6f, -0.2f);
			abadon.AddComponent<SpriteRenderer>();
			btn(abadon, "abadon quest" + (i - 1), 2, 0.8f);
		}
		txt(o("quest_txt_odpocet", q, 0, 0, -1.5f), "");
	}

	/// <summary>The award of a full set of collectables: it pops up with the award sprite on its
	/// bg and the button "AWARD COLLECTABLES" that reads it.</summary>
	static GameObject award(string name, Sprite award_sprite)
	{
		GameObject a = template(name);
		a.transform.position = new Vector3(0, 0, -26);
		a.transform.localScale = Vector3.zero;
		a.AddComponent<scale_by_state>().state = 1;
		a.AddComponent<SpriteRenderer>().sprite = S(name);
		o("bg", a, 0, 0.5f, -0.1f).AddComponent<SpriteRenderer>().sprite = award_sprite;
		btn(o("button_award", a, 0, -2, -0.2f), "AWARD COLLECTABLES", 3, 1).gameObject.AddComponent<SpriteRenderer>();
		return prefab(a);
	}

	/// <summary>A tap event (experience or money fragments): its claim script, the count-down
	/// and info texts, and the tapped "inside/bg".</summary>
	static GameObject tap_event(string name, System.Type claim, string action)
	{
		GameObject t = template(name);
		t.tag = "giga win";
		t.transform.position = new Vector3(0, 0, -25);
		t.AddComponent<FX_CONTINUITY>().enabled = false;
		t.AddComponent(claim);
		txt(o("txt_time", t, 0, 3, -0.1f), "");
		txt(o("txt_info", t, 0, 2.3f, -0.1f), "");
		GameObject bg = o("bg", o("inside", t, 0, 0, 0), 0, 0, -0.2f);
		bg.AddComponent<SpriteRenderer>().sprite = S(name);
		FX_CONTINUITY fc = bg.AddComponent<FX_CONTINUITY>();
		fc.list_of_scales = new Vector3[] { Vector3.one, Vector3.one * 1.2f };
		bg.AddComponent<rotateThis>();
		btn(bg, action, 4, 4);
		return prefab(t);
	}

	/// <summary>A popup of the scene: shown by its scale_by_state state 1, shrunk to nothing at 0.</summary>
	static GameObject popup(string name, float z)
	{
		GameObject p = o(name, null, 0, 0, z);
		p.transform.localScale = Vector3.zero;
		p.AddComponent<scale_by_state>();
		p.AddComponent<SpriteRenderer>().sprite = S(name);
		return p;
	}

	static GameObject sale(string name, int index)
	{
		GameObject s = popup(name, -26 - index);
		checker(s, 0, 0, 0, 2, true);
		txt(o("txt", s, 0, -1, -0.1f), "");
		return s;
	}

	// ------------------------------------------------------------------ helpers

	/// <summary>The root of a prefab being built: inactive, so no Awake runs on the template.</summary>
	static GameObject template(string name)
	{
		GameObject g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	/// <summary>Takes a template out of the scene; its instances are active.</summary>
	static GameObject prefab(GameObject g)
	{
		EngineHost.AsPrefab(g);
		g.SetActive(true);
		return g;
	}

	static GameObject o(string name, GameObject parent, float x, float y, float z)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static Sprite S(string name)
	{
		Sprite s = new Sprite();
		s.name = name;
		return s;
	}

	static AudioClip clip(string name)
	{
		AudioClip a = new AudioClip();
		a.name = name;
		return a;
	}

	static Sprite[] sprites(string prefix, int n)
	{
		Sprite[] a = new Sprite[n];
		for (int i = 0; i < n; i++) a[i] = S(prefix + i);
		return a;
	}

	static BoxCollider box(GameObject g, float w, float h)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.size = new Vector3(w, h, 0.2f);
		return b;
	}

	/// <summary>A tappable object: Button with its action and a box collider.</summary>
	static Button btn(GameObject g, string action, float w, float h)
	{
		box(g, w, h);
		Button b = g.AddComponent<Button>();
		b.akciaPoKliknuti = action;
		b.onOffClick = true;
		return b;
	}

	static TextMesh txt(GameObject g, string text)
	{
		g.AddComponent<MeshRenderer>();
		TextMesh t = g.AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	static goTo2 go2(GameObject g, params Vector3[] positions)
	{
		goTo2 t = g.AddComponent<goTo2>();
		t.list_of_pos = positions;
		return t;
	}

	/// <summary>Text objects under a screen, one below the other.</summary>
	static void texts(string screen, params string[] names)
	{
		GameObject parent = GameObject.Find(screen);
		for (int i = 0; i < names.Length; i++)
			txt(o(names[i], parent, 0, 3 - i, -0.2f), "");
	}

	/// <summary>A DateTime_CHECKER as the inspector sets it: its fields are in place before its
	/// Awake, so the object is woken after they are set.</summary>
	static DateTime_CHECKER checker(GameObject g, float secs, float mins, float hours, float days, bool skip_first_tick)
	{
		bool was_active = g.activeSelf;
		g.SetActive(false);
		DateTime_CHECKER c = g.AddComponent<DateTime_CHECKER>();
		c.proc_when_time_is_over_secs = secs;
		c.proc_when_time_is_over_mins = mins;
		c.proc_when_time_is_over_hours = hours;
		c.proc_when_time_is_over_days = days;
		c.skip_first_tick = skip_first_tick;
		g.SetActive(was_active);
		return c;
	}

	/// <summary>An effect prefab: it shows for a while and destroys itself.</summary>
	static GameObject effect(string name)
	{
		GameObject e = template(name);
		e.AddComponent<SpriteRenderer>().sprite = S(name);
		e.AddComponent<SelfDestroyTimer>().odpocet = 120;
		return prefab(e);
	}

	/// <summary>A particle system of the scene that FX_MANAGER switches on and off.</summary>
	static GameObject particles(string name)
	{
		GameObject p = o(name, null, 0, 0, -90);
		p.AddComponent<ParticleSystem>().enableEmission = false;
		return p;
	}

	/// <summary>A floating text prefab (a reward number): it rises and fades.</summary>
	static GameObject label(string name)
	{
		GameObject e = template(name);
		txt(e, "");
		e.AddComponent<UpAndFade>();
		if (name == "fx_text_prefab")
			foreach (string layer in new string[] { "fx_a", "fx_b", "fx_c", "fx_d" })
				txt(o(layer, e, 0, 0, 0.01f), "");
		return prefab(e);
	}

	/// <summary>A hint (napoveda_*): tagged "napoveda", closed by its own button.</summary>
	static GameObject hint(string name)
	{
		GameObject h = template(name);
		h.tag = "napoveda";
		h.transform.position = new Vector3(0, 0, -30);
		h.AddComponent<SpriteRenderer>().sprite = S(name);
		btn(h, HINT_CLOSE[System.Array.IndexOf(SLOTS_HINTS, name)], 40, 25);
		h.AddComponent<FX_FADE_IN_OUT_ALL>();
		return prefab(h);
	}

	static void set(Component c, string field, object value)
	{
		c.GetType().GetField(field).SetValue(c, value);
	}

	/// <summary>Blank art for every Sprite and AudioClip field of a component, named after the
	/// field.</summary>
	static void placeholders(Component c)
	{
		foreach (System.Reflection.FieldInfo f in c.GetType().GetFields())
		{
			if (f.IsStatic || f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(Sprite)) f.SetValue(c, S(f.Name));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, clip(f.Name));
		}
	}
}
