using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class SLOTS : MonoBehaviour {

	//------------------ SPIN: STAV A NASTAVENIA ------------------

	// the spin's flags, read by the buttons, popups and strategies
	public static bool spinning_in_progress = false;
	/// <summary>
	/// Checked only by tick in a fixed step, after every reel has settled; tick clears it straight
	/// away, so the rewarding block runs once per spin.
	/// </summary>
	public static bool resolve_rewards = false;
	/// <summary>
	/// Set when tick starts paying the wins and cleared again in end_rewarding.
	/// </summary>
	public static bool rewarding_in_progress = false;
	/// <summary>
	/// While above 0, FixedUpdate starts the next spin as soon as the last one ends, and
	/// refresh_show_minigames keeps the minigame button hidden.
	/// </summary>
	public static int auto_spin_TODO = 0;
	/// <summary>
	/// Copied from PlayerPrefs "fast_mode" by fast_mode_refresh. It shortens each reel's random run
	/// in roztoc_valce (8 + 3 per reel instead of 16 + 5). It also divides the rewarding delays by
	/// 2, or by 1.35 while auto spin is on.
	/// </summary>
	public static bool fast_mode = false;
	// true only until the first spin from the button: the intro roll of a new scene stops at a
	// higher speed
	public static bool SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI = true;

	// the outcome the strategies fill: sem[reel][row], row 0 the bottom visible row
	public static List<List<int>> sem = new List<List<int>>();
	public static List<List<int>> sem_luck_bended = new List<List<int>>();
	public static List<int> last_fsem_sequence = new List<int>();
	/// <summary>
	/// One entry per winning line of the drawn grid. Its Count sets how many claim and destroy
	/// steps the rewarding makes, and which combo effect plays (2, 3, 4, or 5 and more).
	/// </summary>
	public static List<int> next_winnings = new List<int>();
	/// <summary>
	/// Set to all zeros when a giga win starts, once its total has gone to the collect effect.
	/// </summary>
	public static List<int> next_winnings_money = new List<int>();
	/// <summary>
	/// For each winning line, the reel indexes of its cells. poloz_specialny_symbol reads it
	/// together with rows2 so that no special mark lands on a cell that pays.
	/// </summary>
	public static List<List<int>> next_winnings_items_list = new List<List<int>>();
	public static List<List<int>> next_winnings_items_list_rows = new List<List<int>>();
	/// <summary>
	/// Row of each cell in next_winnings_items_list, at the same positions, counted from 0 at the
	/// bottom visible row, as in sem.
	/// </summary>
	public static List<List<int>> next_winnings_items_list_rows2 = new List<List<int>>();
	/// <summary>
	/// Handed to the giga win collect effect as its amount, then reset to 0.
	/// </summary>
	public static int best_result_so_far = 0;
	/// <summary>
	/// The spin's win ratio. It picks the effect tier at rewarding start: 1 to 4, 4 to 8, 8 to 11,
	/// and 11 or more. Below 1 no tier plays.
	/// </summary>
	public static float vyherny_pomer = 0;
	public static bool recently_jackpot = false;
	public static int recently_jackpot_value = 0;

	// luck: extra_luck gathers the 2X LUCK bonus of a spin, the next spin hands it to extra_luck2
	// (cells of the dominating symbol); extra_luck3 is the number of extra candidate grids
	public static int extra_luck = 0;
	/// <summary>
	/// Grows by extra_luck at each spin start; the strategies read it while they build the grid.
	/// </summary>
	public static int extra_luck2 = 0;
	public static int extra_luck3 = 0;
	// percent chance that a winning spin is drawn again (a third of it on 3 and 4 reels, a half on
	// 6 and 7)
	public static int SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE = 10;

	// total win shown in txt_total_win ("$ N")
	public static int post_refresh_total_win_hodnota = 0;
	/// <summary>
	/// While above 0, FixedUpdate rewrites txt_total_win on every fixed step; the gigantic symbol
	/// win sets it to 200.
	/// </summary>
	public int post_refresh_total_win_timer = 0;

	// calm periods of the popups, in fixed steps; counted down in FixedUpdate
	public static int SALE_klud_timer = 0;
	public static int ACTION_klud_timer = 0;
	public static int ACTION_klud_timer_DEFAULT = 3600;
	/// <summary>
	/// Counted down in FixedUpdate; when it reaches 0 there, the exit window is closed and the blur
	/// switched off.
	/// </summary>
	public static int exit_countdown = 0;
	public static int adv_loading_symbol_timer = 0;
	/// <summary>
	/// Count of fixed steps since the scene began. Every 60th step adds one to
	/// time_to_speedup_spawn_reklamy.
	/// </summary>
	public static int timer = 0;

	// adverts
	public static float adtime = 0;
	public static float adtime_voluntary = 0;
	public static float TIME_BETWEEN_FREE_SPIN_ADS = 300;
	public static int spin_klik_reklama_counter = 0;
	public static int spin_klik_reklama_counter_max_default = 30;
	// seconds since the last advert, counted up in FixedUpdate
	public static int time_to_speedup_spawn_reklamy = 0;
	public string ADMOB_KOD = "";
	public string ADCOLONY_ZONE_ID = "";

	public static float necinnost_hraca_timer = 0;
	public static bool tick_vibration = false;
	public static bool tick_vibration2 = false;
	public static bool tick_vibration3 = false;

	public static string RATE_GAME_URL = "";
	public string FACEBOOK_URL = "";
	public GoogleAnalyticsV4 _GOOGLE_ANALYTICS;

	// minigame prizes: the stake (MINIGAME_CURRENT_RISK_LEVEL) times the multiplier; the AVG text
	// is the average of the game's multipliers, shown in the risk popup
	public static int MINIGAME_CARDS_WIN_1_MULTIPLIER = 1;
	public static int MINIGAME_CARDS_WIN_2_MULTIPLIER = 2;
	public static int MINIGAME_CARDS_WIN_3_MULTIPLIER = 3;
	public static int MINIGAME_CARDS_WIN_4_MULTIPLIER = 6;
	/// <summary>
	/// A plain label, not worked out from the multipliers, so it must be edited with them: (1 + 2 +
	/// 3 + 6) / 4 = 3 gives "x3". The coins and dices sets below use the same four values.
	/// </summary>
	public static string MINIGAME_CARDS_AVG_MULTIPLIER = "x3";
	public static int MINIGAME_COINS_WIN_1_MULTIPLIER = 1;
	public static int MINIGAME_COINS_WIN_2_MULTIPLIER = 2;
	public static int MINIGAME_COINS_WIN_3_MULTIPLIER = 3;
	public static int MINIGAME_COINS_WIN_4_MULTIPLIER = 6;
	public static string MINIGAME_COINS_AVG_MULTIPLIER = "x3";
	public static int MINIGAME_DICES_WIN_1_MULTIPLIER = 1;
	public static int MINIGAME_DICES_WIN_2_MULTIPLIER = 2;
	public static int MINIGAME_DICES_WIN_3_MULTIPLIER = 3;
	public static int MINIGAME_DICES_WIN_4_MULTIPLIER = 6;
	public static string MINIGAME_DICES_AVG_MULTIPLIER = "x3";
	public static int MINIGAME_MANY_CHESTS_WIN_1_MULTIPLIER = 1;
	public static int MINIGAME_MANY_CHESTS_WIN_2_MULTIPLIER = 2;
	public static int MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER = 3;
	public static int MINIGAME_MANY_CHESTS_WIN_4_MULTIPLIER = 4;
	public static int MINIGAME_MANY_CHESTS_WIN_5_MULTIPLIER = 5;
	/// <summary>
	/// The five chest multipliers average (1 + 2 + 3 + 4 + 5) / 5 = 3, hence "x3".
	/// </summary>
	public static string MINIGAME_MANY_CHESTS_AVG_MULTIPLIER = "x3";
	public static int MINIGAME_ROLL_WIN_MULTIPLIER = 3;
	/// <summary>
	/// Roll, shells and treasure have a single multiplier each, so each label is that multiplier.
	/// </summary>
	public static string MINIGAME_ROLL_AVG_MULTIPLIER = "x3";
	public static int MINIGAME_SHELLS_WIN_MULTIPLIER = 2;
	public static string MINIGAME_SHELLS_AVG_MULTIPLIER = "x2";
	public static int MINIGAME_TREASURE_WIN_MULTIPLIER = 3;
	public static string MINIGAME_TREASURE_AVG_MULTIPLIER = "x3";

	// spin presses while the reels run (Button.total_start_spin); they quicken the rewarding
	public bool spin_pressed_while_spinning = false;
	/// <summary>
	/// Cleared together with the first flag in end_rewarding.
	/// </summary>
	public bool spin_pressed_while_spinning2 = false;
	/// <summary>
	/// Lifts the rewarding speed divisor to 3, but only while spin_pressed_while_spinning or
	/// fast_mode is also on, since tick checks it inside that branch.
	/// </summary>
	public bool spin_pressed_while_spinning3 = false;

	//------------------ ART, PREFABS (filled by the scene) ------------------

	public Sprite start_spin_btn;
	public Sprite stop_spin_btn;
	/// <summary>
	/// tick compares the "pred" overlay sprite against these references to tell which minigame a
	/// landed icon awards. Each field therefore needs its own sprite asset; with a shared one, the
	/// first matching branch in tick wins.
	/// </summary>
	public Sprite minigame_icon_enter_CARDS;
	public Sprite minigame_icon_enter_WHEEL;
	public Sprite minigame_icon_enter_SHELL;
	public Sprite minigame_icon_enter_COIN;
	public Sprite minigame_icon_enter_MANY_CHESTS;
	public Sprite minigame_icon_enter_ROLL;
	public Sprite minigame_icon_enter_TREASURE;
	public Sprite minigame_icon_enter_DICE;
	/// <summary>
	/// Matched by reference in tick, like the minigame icons, to start the matching collectable
	/// effect.
	/// </summary>
	public Sprite collectable_soccer;
	public Sprite collectable_oasis;
	public Sprite collectable_jungle;
	public Sprite collectable_ocean;
	public Sprite collectable_egypt;
	public Sprite collectable_booty_hunt;
	public Sprite collectable_sushi;
	public Sprite collectable_beach;
	public Sprite collectable_hockey;
	public Sprite collectable_award_2x_experience;
	public Sprite collectable_award_2x_luck;
	public Sprite collectable_award_2x_win;
	public Sprite collectable_award_free_spin;
	public Sprite collectable_award_hyper_spin;
	/// <summary>
	/// Replaces the main sprite of an experience cell. tick finds the star by comparing the main
	/// sprite, not the overlay, against this.
	/// </summary>
	public Sprite experience_hviezdicka_s_okrajom;
	/// <summary>
	/// Shown on the overlay for the experience fragment mark (code 301); tick counts it into
	/// PlayerPrefs "experience fragment" when its timer ends.
	/// </summary>
	public Sprite tap_experience_fragment;
	/// <summary>
	/// Shown on the overlay for the money fragment mark (code 302); counted into "money fragment"
	/// in the same way.
	/// </summary>
	public Sprite tap_money_fragment;
	public Sprite adv_ingame_start_sprite100;
	public Sprite adv_ingame_start_sprite200;
	public Sprite adv_ingame_start_sprite400;
	public Sprite adv_ingame_start_sprite600;
	public Sprite adv_ingame_start_sprite800;
	public List<Sprite> cisla_do_5 = new List<Sprite>();
	// frame styles for the winning symbols, one picked per spin
	public List<Sprite> items_win_ramiky = new List<Sprite>();
	/// <summary>
	/// Chosen at random from 0 to items_win_ramiky.Count - 1 when a spin's rewarding starts.
	/// </summary>
	public int items_win_ramiky_index = 0;

	public GameObject CARD_GAME;
	public GameObject WHEEL_OF_FORTUNE_GAME;
	public GameObject SHELL_GAME;
	public GameObject COIN_GAME;
	public GameObject MANY_CHESTS_GAME;
	public GameObject ROLL_GAME;
	public GameObject TREASURE_GAME;
	public GameObject DICE_GAME;
	public GameObject HOURLY_REWARD_GAME;
	public GameObject napoveda_start_game;
	public GameObject napoveda_quests;
	public GameObject napoveda_ingame_quests;
	public GameObject napoveda_hourly;
	public GameObject napoveda_extra;
	public GameObject napoveda_wheel_of_fortune;
	public GameObject napoveda_inside_paytable;
	public GameObject napoveda_boost_inside;
	public GameObject reward_boom_prefab;
	public GameObject reward_boom_prefab_with_only_bigger_fx;
	/// <summary>
	/// Spawned at the overlay of the gigantic symbol when its countdown ends.
	/// </summary>
	public GameObject reward_jackpot_prefab;
	public GameObject reward_jackpot_prefab_coin_drop;
	public GameObject reward_jackpot_prefab_dice_drop;
	public GameObject reward_jackpot_prefab_with_no_blur_tag_bezvlny;
	// the marker put on each winning symbol (tagged "mark", with a SpriteRenderer)
	public GameObject mark_prefab;

	//------------------ VALCE (reels) ------------------

	// seven reels, the objects slot_line_1 .. slot_line_7; each runs its symbol list poradie[i]
	public List<int>[] poradie = new List<int>[7];
	/// <summary>
	/// For each reel, the index in poradie[i] of the next symbol to spawn. A reel starts to stop
	/// once this reaches poradie[i].Count - 2.
	/// </summary>
	public int[] item_pooling_indexes = new int[7];
	/// <summary>
	/// The topmost spawned symbol of each reel. A new one is placed one row above it once it drops
	/// below ITEMS_SPAWN; null means the reel has none yet.
	/// </summary>
	public GameObject[] last_item_objects = new GameObject[7];
	/// <summary>
	/// Distance a reel moves on each tick call; negative values roll the symbols down.
	/// </summary>
	public float[] line_speeds = new float[7];
	/// <summary>
	/// True while the reel rolls. tick sets it false, and plays the stop sound, when the stopping
	/// reel slows past the stop threshold.
	/// </summary>
	public bool[] line_moving = new bool[7];
	/// <summary>
	/// Set once zarovnaj_zastavene_valce has snapped the reel; reset for each spin so the snap
	/// happens once per reel.
	/// </summary>
	bool[] zarovnane = new bool[7];
	// special marks of the symbols that land, sem_special[row counted back from the end of the
	// run][reel]: the bottom visible row is 4, the middle 3, the top 2
	public List<List<int>> sem_special = new List<List<int>>();
	/// <summary>
	/// Free symbol objects. tick always takes the first one and removes it from the list, so each
	/// spawned symbol leaves the list; Start fills it with POCET_SYMBOLOV_V_POOLE objects.
	/// </summary>
	public List<GameObject> item_pooling = new List<GameObject>();
	/// <summary>
	/// Read from PlayerPrefs "world" at the start and on each spin. World 1 gets a smaller extra
	/// offset for a reel's first symbol.
	/// </summary>
	public int current_world = 0;
	/// <summary>
	/// Set true on every tick. Only a fixed-step tick can clear it (a reel still faster than
	/// -0.01), so only a fixed step can see the reels as settled.
	/// </summary>
	public bool all_items_stable = true;

	// one step of a symbol on the reel, which is also the distance of the rows
	public float ITEMS_POSUN = 2.27f;
	/// <summary>
	/// Overwritten on every spawn: -0.1575 in world 1, -0.25 elsewhere. It only counts for the
	/// first symbol of a reel that has none.
	/// </summary>
	public float ITEMS_EXTRA_POSUN = -0.25f;
	// a new symbol comes in above the last one once that one falls below this height
	public float ITEMS_SPAWN = 3.9f;
	// height of the bottom visible row (the rows are ITEMS_POSUN apart)
	public float ITEMS_ROW_0 = -2.05f;
	/// <summary>
	/// The speed a running reel eases toward on each tick.
	/// </summary>
	public float line_speed_max = -0.3f;
	/// <summary>
	/// Weight of the old speed in the easing. With ZARAZKOVANIE off, each tick gives (4 * v +
	/// line_speed_max) / 5. From rest that is -0.06, then -0.108, then -0.1464, nearing -0.3.
	/// </summary>
	public float item_line_moving_speed = 4f;
	/// <summary>
	/// Added to the weight only while ZARAZKOVANIE is on, giving (8 * v + max) / 9 and a slower
	/// ease.
	/// </summary>
	public float item_line_moving_speed_zarazka = 4f;
	/// <summary>
	/// When on, a stopping reel's speed is flipped and scaled by -1.93 so it bounces back, then
	/// damped by 0.95 on each following tick.
	/// </summary>
	public bool ZARAZKOVANIE = false;
	/// <summary>
	/// Size of the pool Start builds.
	/// </summary>
	const int POCET_SYMBOLOV_V_POOLE = 70;

	/// <summary>
	/// The last reel cell that landed with a special mark; the reward countdowns read its sprites.
	/// When several stars land in one spin, only the last one is kept here.
	/// </summary>
	GameObject minigame_fx_obj;
	/// <summary>
	/// Set when the gigantic mark (code 40) lands; checked when DE_claim_reward_special runs out,
	/// to pay 4 times the total bet.
	/// </summary>
	GameObject gigantic_item_this_spin;
	/// <summary>
	/// Number of experience stars actually placed this spin, 0 to 3; it picks how many star effects
	/// play.
	/// </summary>
	int exp_stars_in_last_spin = 0;
	/// <summary>
	/// Scratch value in tick: first the spawn height of a symbol, then the rewarding speed divisor
	/// (1, 1.35, 2 or 3) that scales the claim, destroy and effect delays.
	/// </summary>
	float pom_float = 1f;

	// rewarding steps, in ticks
	public int DE_claim_destroy_reward_timer_max = 45;
	/// <summary>
	/// Ticks between delayed effects at divisor 1. Integer division gives 3, 2 (at 1.35) or 1 (at 2
	/// and 3).
	/// </summary>
	public int DE_fx_delayed_timer_max = 3;
	public int DE_win_index_delayed_max = 13;
	/// <summary>
	/// Countdown to the next claim_reward call; the rewarding start sets it to 1, so the first
	/// claim comes on the next tick.
	/// </summary>
	int DE_claim_reward_timer = 0;
	/// <summary>
	/// Claims still to make; starts at next_winnings.Count.
	/// </summary>
	int DE_claim_reward_counter = 0;
	int DE_destroy_reward_timer = 0;
	/// <summary>
	/// Removals still to make; also starts at next_winnings.Count.
	/// </summary>
	int DE_destroy_reward_counter = 0;
	/// <summary>
	/// Ticks left before the rewarding is ended even if claims or removals remain.
	/// </summary>
	int DE_end_rewarding_timer = 0;
	int DE_fx_delayed_timer = 0;
	/// <summary>
	/// When the collector mode is on, tick clears this after the first step, so all cells' effects
	/// come at once.
	/// </summary>
	int DE_fx_delayed_counter = 0;
	int DE_win_index_delayed_timer = 0;
	/// <summary>
	/// Countdown to the award of a landed minigame icon, collectable or fragment: 45 ticks for
	/// icons, 60 for the others.
	/// </summary>
	int DE_claim_reward_minigame_timer = 0;
	/// <summary>
	/// Countdown for the experience star (70) and the gigantic symbol (20). It is -1 after the star
	/// effects have played; end_rewarding waits while it is above 0.
	/// </summary>
	int DE_claim_reward_special = 0;
	/// <summary>
	/// Index of the winning line being rewarded; reset to 0 when the rewarding starts.
	/// </summary>
	int win_index = 0;
	int win_fx_microdelay_index = 0;
	bool double_win_triggered = false;


	/// <summary>
	/// Allocates the seven reel lists and a 5 by 7 grid of zero special marks before Start or any
	/// spin, so tick and poloz_specialny_symbol can index them from the first frame.
	/// </summary>
	void Awake ()
	{
		for (int i = 0; i < 7; i++)
			poradie[i] = new List<int>();
		// Five rows, so sem_special can be indexed 0 to 4 as the reel's run reaches its end;
		// poloz_specialny_symbol writes only rows 2 to 4.
		for (int r = 0; r < 5; r++) {
			sem_special.Add(new List<int>());
			for (int i = 0; i < 7; i++)
				sem_special[r].Add(0);
		}
	}

	void Start ()
	{
		// first game: bet 1 on all 20 lines
		if (PlayerPrefs.GetInt("bet") == 0)
			PlayerPrefs.SetInt("bet", 1);
		// A stored 0 counts as unset, so a player who never chose gets 20 lines.
		if (PlayerPrefs.GetInt("lines") == 0)
			PlayerPrefs.SetInt("lines", 20);
		// The defaults must be written first: max_bet_refresh ends in refresh_bet, which reads
		// "bet" and "lines".
		fast_mode_refresh();
		max_bet_refresh(true);
		refresh_money();
		refresh_experience();

		// the symbol pool: a sprite with the overlays "za" (behind) and "pred" (in front)
		for (int k = 0; k < POCET_SYMBOLOV_V_POOLE; k++) {
			// Each pooled object is a hidden sprite with two hidden child sprites. tick enables
			// the parent when it spawns a symbol, and turns on "pred" only for special marks.
			pom_obj = new GameObject("slot_item");
			pom_obj.AddComponent<SpriteRenderer>().enabled = false;
			GameObject overlay = new GameObject("za");
			overlay.AddComponent<SpriteRenderer>().enabled = false;
			overlay.transform.parent = pom_obj.transform;
			overlay = new GameObject("pred");
			overlay.AddComponent<SpriteRenderer>().enabled = false;
			overlay.transform.parent = pom_obj.transform;
			// Recycle stays off until tick enables it on spawn.
			pom_obj.AddComponent<Recycle>().enabled = false;
			// Parked at y 100 until tick puts it on a reel.
			pom_obj.transform.position = new Vector3(0, 100, 0);
			item_pooling.Add(pom_obj);
		}

		// the intro roll fills the reels with symbols of the current world
		current_world = PlayerPrefs.GetInt("world");
		for (int i = 0; i < 7; i++) {
			poradie[i] = new List<int>();
			// Reel 1 gets 10 symbols, reel 2 gets 12, and reels 5 to 7 get 18 each (10 + 2 * 4),
			// so the later reels stop later.
			for (int k = 0; k < 10 + 2 * Mathf.Min(i, 4); k++)
				poradie[i].Add(Random.Range(0, 10));
			item_pooling_indexes[i] = 0;
			line_moving[i] = true;
			zarovnane[i] = false;
		}
	}

	void Update ()
	{
		// The unfixed call (fu false) moves the reels and counts down the reward timers too, so
		// both advance once per rendered frame as well as once per fixed step.
		tick();
	}

	void FixedUpdate ()
	{
		timer++;

		// Snapping runs before the fixed tick, so a reel that stopped on the last tick is placed
		// on the rows before this tick moves it again.
		zarovnaj_zastavene_valce();
		// Only this call can clear all_items_stable and start the rewarding, and only this call
		// plays the rolling sound.
		tick(true);

		// These calm periods only reach 0 and stop; whatever sets them decides how long they last.
		if (SALE_klud_timer > 0)
			SALE_klud_timer--;
		if (ACTION_klud_timer > 0)
			ACTION_klud_timer--;
		if (adv_loading_symbol_timer > 0)
			adv_loading_symbol_timer--;
		// the exit window closes when its countdown runs out ("exit confirm no" and a second
		// return press set it to 1)
		if (exit_countdown > 0) {
			exit_countdown--;
			if (exit_countdown == 0) {
				// "exit_okno" must exist in the scene whenever the countdown is running, or the
				// Find returns null.
				GameObject.Find("exit_okno").GetComponent<scale_by_state>().state = 0;
				ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
			}
		}
		// The total win text is rewritten for the whole countdown, so it keeps
		// post_refresh_total_win_hodnota even if something else writes to it meanwhile.
		if (post_refresh_total_win_timer > 0) {
			post_refresh_total_win_timer--;
			refresh_total_win();
		}
		Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko++;
		// With 60 fixed steps per unit, the counter rises by one every 60 steps.
		if (timer % 60 == 0)
			time_to_speedup_spawn_reklamy++;

		// auto spin: the next spin as soon as the last one is over and no giga win waits to be
		// collected (total_start_spin2 counts auto_spin_TODO down, and stops it when the money runs out)
		if (auto_spin_TODO > 0 && !spinning_in_progress && GameObject.FindGameObjectWithTag("giga win") == null)
			Button.total_start_spin();
	}

	/// <summary>
	/// A reel that has come to rest is set so that the symbols of the outcome stand exactly on the
	/// rows: the bottom visible one, poradie[i][Count - 6], on ITEMS_ROW_0.
	/// </summary>
	void zarovnaj_zastavene_valce ()
	{
		// Reels that are not in use are snapped the same way, since all seven always run.
		for (int i = 0; i < 7; i++) {
			// Snaps only once the reel has settled (not moving, speed above -0.01), has at least
			// one spawned symbol, has at least six symbols, and has spawned up to Count - 2 or
			// beyond.
			if (!zarovnane[i] && !line_moving[i] && line_speeds[i] > -0.01f && last_item_objects[i] != null
			    && poradie[i].Count >= 6 && item_pooling_indexes[i] >= poradie[i].Count - 2) {
				// The last spawned symbol has index item_pooling_indexes[i] - 1, so the bottom
				// outcome symbol lies that many steps below it. Example: Count 22, index 20 → last
				// spawned is 19, bottom is 16, 3 steps apart, so the bottom y is the last y minus
				// 6.81.
				float spodny_y = last_item_objects[i].transform.position.y - (item_pooling_indexes[i] - 1 - (poradie[i].Count - 6)) * ITEMS_POSUN;
				// Moving the parent line shifts all of its symbols by the same amount, keeping
				// their spacing.
				GameObject.Find("slot_line_" + (1 + i)).transform.position += new Vector3(0, ITEMS_ROW_0 - spodny_y, 0);
				// Zeroing the speed keeps the snapped reel still: tick's stop branch only scales
				// the speed, so 0 stays 0.
				line_speeds[i] = 0;
				zarovnane[i] = true;
			}
		}
	}

	//------------------ SPIN ------------------

	/// <summary>
	/// Draws the outcome with the strategy of the current reel layout (as the paytable picks its
	/// table) and sets the reels running toward it.
	/// </summary>
	public static void DEFAULT_WORLDS_start_spinning_proces()
	{
		// the 2X LUCK gathered on the last spin goes into this spin's grid
		extra_luck2 += extra_luck;
		// Cleared here so the same bonus is handed on only once.
		extra_luck = 0;

		// Picks the strategy by reel count. With a count outside 3 to 7 no strategy is called and
		// sem keeps the grid it already held.
		if (SPIN_STRATEGY_REELS.current_reels_used == 3)
			SPIN_STRATEGY_DEFAULT_3REELS.DEFAULT_WORLDS_start_spinning_proces2();
		else if (SPIN_STRATEGY_REELS.current_reels_used == 4)
			SPIN_STRATEGY_DEFAULT_4REELS.DEFAULT_WORLDS_start_spinning_proces2();
		else if (SPIN_STRATEGY_REELS.current_reels_used == 5) {
			// In 5-reel worlds the mixage mode uses the older strategy instead of the default one.
			if (SPIN_STRATEGY_REELS.mixage_mod_hry)
				SPIN_STRATEGY_OLD.DEFAULT_WORLDS_start_spinning_proces2();
			else
				SPIN_STRATEGY_DEFAULT.DEFAULT_WORLDS_start_spinning_proces2();
		}
		else if (SPIN_STRATEGY_REELS.current_reels_used == 6)
			SPIN_STRATEGY_OCCURENCES_6REEL.DEFAULT_WORLDS_start_spinning_proces2();
		else if (SPIN_STRATEGY_REELS.current_reels_used == 7)
			SPIN_STRATEGY_OCCURENCES_7REEL.DEFAULT_WORLDS_start_spinning_proces2();

		// the spin quests: any spin, a spin at max bet, and a spin in the lobby's world of the day
		QUESTS_MANAGER.tick_quest_index(23);
		// Quest 0 counts spins made with max bet on.
		if (max_bet) QUESTS_MANAGER.tick_quest_index(0);
		// Either of the two daily worlds counts toward quests 21 and 22.
		if (PlayerPrefs.GetInt("world") == SLOT_WORLDS_MANAGER.daily_world_index || PlayerPrefs.GetInt("world") == SLOT_WORLDS_MANAGER.daily_world_index2) {
			QUESTS_MANAGER.tick_quest_index(21);
			QUESTS_MANAGER.tick_quest_index(22);
		}

		// Must come after the strategy call, since roztoc_valce copies the rows of sem into the
		// reels.
		ALL.SLOTS_LINK.roztoc_valce();
	}

	/// <summary>
	/// Each reel's run: random symbols of the world, then the outcome's rows 0, 1, 2 of sem, then
	/// three more that stay above the window. Later reels run longer, so they stop one after
	/// another; reels 6 and 7 move with reel 5 and run as long. One special symbol may land.
	/// </summary>
	public void roztoc_valce()
	{
		current_world = PlayerPrefs.GetInt("world");
		// Cleared so a gigantic symbol from the last spin is not paid again.
		gigantic_item_this_spin = null;
		exp_stars_in_last_spin = 0;

		// Every special mark from the last spin is wiped before new ones are placed.
		for (int r = 0; r < 5; r++)
			for (int i = 0; i < 7; i++)
				sem_special[r][i] = 0;

		// One draw from 0 to 99 picks the spin's special mark: 0–3 a minigame icon 10–17 (4%), 4–9
		// one to three stars (6%), 10–12 a collectable 30–38 (3%), 13–14 an experience fragment
		// (2%), 15–16 a money fragment (2%), 17 the gigantic symbol (1%). 18–99, 82%, places
		// nothing.
		ALL.pom_int = Random.Range(0, 100);
		if (ALL.pom_int < 4)
			poloz_specialny_symbol(Random.Range(10, 18));
		else if (ALL.pom_int < 10) {
			// Random.Range(1, 4) gives 1 to 3 attempts; a star counts only when a free cell is
			// found for it.
			for (int k = Random.Range(1, 4); k > 0; k--)
				if (poloz_specialny_symbol(20))
					exp_stars_in_last_spin++;
		}
		else if (ALL.pom_int < 13)
			poloz_specialny_symbol(Random.Range(30, 39));
		else if (ALL.pom_int < 15)
			poloz_specialny_symbol(301);
		else if (ALL.pom_int < 17)
			poloz_specialny_symbol(302);
		else if (ALL.pom_int < 18)
			poloz_specialny_symbol(40);

		// 3 and 4 reel worlds use the symbols 5 to 9, the others 0 to 9
		ALL.pom_int2 = 0;
		// Only symbols 5 to 9 fill the random part of the run in 3 and 4 reel worlds; the outcome
		// rows come from sem unchanged.
		if (SPIN_STRATEGY_REELS.current_reels_used <= 4)
			ALL.pom_int2 = 5;

		for (int i = 0; i < 7; i++) {
			poradie[i] = new List<int>();
			// Normal spins give 16 random symbols on reel 1, 21 on reel 2, and 36 on reels 5 to 7.
			// Fast mode gives 8, 11 and 20. With the six added below, Count runs from 14 to 42.
			ALL.pom_int3 = (fast_mode ? 8 : 16) + (fast_mode ? 3 : 5) * Mathf.Min(i, 4);
			for (int k = 0; k < ALL.pom_int3; k++)
				poradie[i].Add(Random.Range(ALL.pom_int2, 10));
			// The outcome lands at index Count - 6 (bottom row), Count - 5 and Count - 4 (top
			// row). sem must hold seven reels of at least three rows, even when fewer reels are
			// used.
			poradie[i].Add(sem[i][0]);
			poradie[i].Add(sem[i][1]);
			poradie[i].Add(sem[i][2]);
			// Three more symbols follow the outcome, so that rows above the window show symbols
			// once the reel stops.
			for (int k = 0; k < 3; k++)
				poradie[i].Add(Random.Range(ALL.pom_int2, 10));
			// Resetting these sends each reel back to the start of its new run and allows it to be
			// snapped again.
			item_pooling_indexes[i] = 0;
			line_moving[i] = true;
			zarovnane[i] = false;
		}
	}

	/// <summary>
	/// Marks one visible cell of the used reels that is on no winning line with a special code.
	/// False when no free cell was found.
	/// </summary>
	bool poloz_specialny_symbol(int kod)
	{
		// Up to 20 random tries among the used reels and the three visible rows.
		for (int pokus = 0; pokus < 20; pokus++) {
			int reel = Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);
			int row = Random.Range(0, 3);
			// Visible row 0 (bottom) is stored at index 4, row 1 at 3 and row 2 at 2, matching the
			// index tick computes as Count - index - 2 when that cell spawns.
			bool volne = sem_special[4 - row][reel] == 0;
			// Both loops are bounded by both lists, so lists of different lengths do not throw.
			for (int w = 0; w < next_winnings_items_list.Count && w < next_winnings_items_list_rows2.Count; w++)
				for (int k = 0; k < next_winnings_items_list[w].Count && k < next_winnings_items_list_rows2[w].Count; k++)
					if (next_winnings_items_list[w][k] == reel && next_winnings_items_list_rows2[w][k] == row)
						volne = false;
			// A cell that already holds a mark, or that lies on any winning line, is tried again.
			if (volne) {
				sem_special[4 - row][reel] = kod;
				return true;
			}
		}
		// After 20 taken cells the mark is left out for this spin.
		return false;
	}

	/// <summary>
	/// The end of a spin's rewarding: the spin is over.
	/// </summary>
	void end_rewarding()
	{
		// Called from tick once claims and removals are done or the end timer has run out, and no
		// special countdown is pending.
		DE_end_rewarding_timer = 0;
		rewarding_in_progress = false;
		spinning_in_progress = false;
		spin_pressed_while_spinning = false;
		spin_pressed_while_spinning2 = false;
		spin_pressed_while_spinning3 = false;
		// The money text shows the balance after every payout of the spin.
		refresh_money();
		refresh_show_minigames();
	}

	void refresh_total_win()
	{
		GameObject.Find("txt_total_win").GetComponent<TextMesh>().text = "$ " + post_refresh_total_win_hodnota;
	}

	/// <summary>
	/// Hides the payline pictures that claim_reward shows (lines_info_all, children 1 to 20).
	/// </summary>
	void close_lines_info_bocne()
	{
		// Each payline picture is a child of lines_info_all named by its number, 1 to 20.
		for (int i = 1; i <= 20; i++)
			GameObject.Find("lines_info_all").transform.Find("" + i).GetComponent<SpriteRenderer>().enabled = false;
	}

	//------------------ PENIAZE, STAVKA, LEVEL ------------------

	public static void refresh_money()
	{
		GameObject.Find("txt_money").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("money");
	}

	/// <summary>
	/// One step of a shown number toward its goal: a krokov-th of the distance, at least 1.
	/// </summary>
	public static int postupny_nabiehac(int aktualna, int ciel, int krokov)
	{
		// Example: from 0 to 100 in 10 steps, the first step is 10, then 90 / 10 = 9 to reach 19,
		// and so on; close to the goal the step is at least 1. Min and Max stop it from
		// overshooting. krokov must not be 0, as the integer division would throw.
		int krok = Mathf.Max(1, Mathf.Abs(ciel - aktualna) / krokov);
		if (aktualna < ciel)
			return Mathf.Min(ciel, aktualna + krok);
		return Mathf.Max(ciel, aktualna - krok);
	}

	/// <summary>
	/// The bet value of bet step n; the strategies pay paytable * (value / 10).
	/// </summary>
	public static int get_bet_value_by_number(int n)
	{
		// Step 3 gives 30.
		return n * 10;
	}

	/// <summary>
	/// The highest bet step: 5 at level 0, one more each level.
	/// </summary>
	public static int calculate_current_bet_maximum()
	{
		// Level 2 allows a bet step of 7.
		return 5 + PlayerPrefs.GetInt("level");
	}

	/// <summary>
	/// The total bet charged for a spin: bet per line (bet value / 10) times the lines played.
	/// </summary>
	public static void refresh_bet()
	{
		// Example: bet step 3 and 20 lines → 30 / 10 * 20 = 60. The value is a multiple of 10, so
		// the integer division is exact.
		GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text = "" + (get_bet_value_by_number(PlayerPrefs.GetInt("bet")) / 10 * PlayerPrefs.GetInt("lines"));
	}

	public static void set_bet(int bet)
	{
		// Saved before the refresh, since refresh_bet reads the bet back from PlayerPrefs.
		PlayerPrefs.SetInt("bet", bet);
		refresh_bet();
	}

	public void set_lines(int lines)
	{
		PlayerPrefs.SetInt("lines", lines);
		refresh_bet();
	}

	/// <summary>
	/// With max bet on, the bet goes to the maximum (during auto spin the caller passes false and
	/// the next spin start sets it).
	/// </summary>
	public static void max_bet_refresh(bool nastav_bet)
	{
		// Only a stored 1 turns max bet on.
		max_bet = PlayerPrefs.GetInt("max_bet") == 1;
		if (max_bet && nastav_bet)
			PlayerPrefs.SetInt("bet", calculate_current_bet_maximum());
		refresh_bet();
	}

	public static void fast_mode_refresh()
	{
		fast_mode = PlayerPrefs.GetInt("fast_mode") == 1;
	}

	/// <summary>
	/// The bonus counters' visuals in the machine: shown while their counter is above 0.
	/// </summary>
	public static void refresh_action_bonuses()
	{
		// goTo2 state 1 shows a visual and 0 hides it.
		GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state = PlayerPrefs.GetInt("XP BOOST COUNTER") > 0 ? 1 : 0;
		GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = PlayerPrefs.GetInt("2X LUCK COUNTER") > 0 ? 1 : 0;
		GameObject.Find("action_visual_2X_WINS").GetComponent<goTo2>().state = PlayerPrefs.GetInt("2X WINS COUNTER") > 0 ? 1 : 0;
		GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state = PlayerPrefs.GetInt("FREE SPINS COUNTER") > 0 ? 1 : 0;
		GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state = PlayerPrefs.GetInt("HYPER SPINS COUNTER") > 0 ? 1 : 0;
	}

	/// <summary>
	/// The 2X LUCK bonus of a spin: two more cells of the dominating symbol on the next grid.
	/// </summary>
	public static int vypocet_stastia()
	{
		// A fixed bonus, whatever the spin or the level.
		return 2;
	}

	/// <summary>
	/// The minigame button of the machine shows the first minigame with a free play left (in the
	/// order of the reel icons 10 to 17), and hides while there is none or auto spin runs.
	/// </summary>
	public void refresh_show_minigames()
	{
		Sprite ikona = null;
		// The first counter above 0 in this order picks the icon, so the cards minigame shows
		// before all the others.
		if (PlayerPrefs.GetInt("FREE_MINIGAME_CARDS") > 0) ikona = minigame_icon_enter_CARDS;
		else if (PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL") > 0) ikona = minigame_icon_enter_WHEEL;
		else if (PlayerPrefs.GetInt("FREE_MINIGAME_SHELL") > 0) ikona = minigame_icon_enter_SHELL;
		else if (PlayerPrefs.GetInt("FREE_MINIGAME_COIN") > 0) ikona = minigame_icon_enter_COIN;
		else if (PlayerPrefs.GetInt("FREE_MINIGAME_MANY_CHESTS") > 0) ikona = minigame_icon_enter_MANY_CHESTS;
		else if (PlayerPrefs.GetInt("FREE_MINIGAME_ROLL") > 0) ikona = minigame_icon_enter_ROLL;
		else if (PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE") > 0) ikona = minigame_icon_enter_TREASURE;
		else if (PlayerPrefs.GetInt("FREE_MINIGAME_DICE") > 0) ikona = minigame_icon_enter_DICE;

		// The button shows only with an icon and no auto spin running; in every other case it is
		// hidden.
		if (ikona != null && auto_spin_TODO == 0) {
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = ikona;
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
		}
		else
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 0;
	}

	/// <summary>
	/// spin_counter needed to leave a level, kept in PlayerPrefs "levelup_req_spins_LEVEL" (read by
	/// the level-up bonus and advert); it counts up over the levels: 20 * (level + 1)^2.
	/// </summary>
	static int levelup_req_spins(int level)
	{
		// A stored 0 counts as unset. The formula then gives level 0 → 20, level 1 → 80, level 2 →
		// 180 spins. A value already stored is kept even when it differs from the formula.
		if (PlayerPrefs.GetInt("levelup_req_spins_" + level) == 0)
			PlayerPrefs.SetInt("levelup_req_spins_" + level, 20 * (level + 1) * (level + 1));
		return PlayerPrefs.GetInt("levelup_req_spins_" + level);
	}

	/// <summary>
	/// The level bar (level_bar's x scale and txt_experience) shows the way from the last level's
	/// requirement to this one's; once spin_counter reaches it, the level-up window (level_up) comes
	/// down, and its "levelup" button finishes the level-up.
	/// </summary>
	public void refresh_experience()
	{
		int level = PlayerPrefs.GetInt("level");
		int od = 0;
		// The bar starts from the previous level's requirement; level 0 starts from 0.
		if (level > 0)
			od = levelup_req_spins(level - 1);
		int po = levelup_req_spins(level);

		// Example: level 1 with spin_counter 50 → from 20 to 80, so (50 − 20) / 60 = 0.5. The
		// result is clamped to 0..1, and the Max(1, …) keeps a zero span from dividing by zero.
		GameObject.Find("level_bar").transform.localScale = new Vector3(Mathf.Min(1f, Mathf.Max(0f, (PlayerPrefs.GetInt("spin_counter") - od) / (float)Mathf.Max(1, po - od))), 1, 1);
		GameObject.Find("txt_experience").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("spin_counter") + " / " + po;
		GameObject.Find("txt_level").GetComponent<TextMesh>().text = "" + (1 + level);

		// Opens only while the window is closed, so repeated refreshes don't turn the blur on
		// again.
		if (PlayerPrefs.GetInt("spin_counter") >= po && GameObject.Find("level_up").GetComponent<goTo2>().state == 0) {
			GameObject.Find("level_up").GetComponent<goTo2>().state = 1;
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		}
	}

	/// <summary>
	/// One step back: from a machine back to the lobby; in the lobby (the exit window) only when
	/// asked with aj_v_lobby.
	/// </summary>
	public static void STEP_BACK(bool aj_v_lobby)
	{
		// An enabled collider on tittle_screen is read as being in the lobby, where the step back
		// happens only when aj_v_lobby is true.
		if (aj_v_lobby || !GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled)
			Button.top_right_button_return_back();
	}

	/// <summary>
	/// A coin pack bought in the shop: pack_index is the reward index PaymentsScript passes, 1..12
	/// for SoftCurrencyPack1..12 and 13 for SoftCurrencyPack14.
	/// </summary>
	public void purchace_get_resources(int pack_index, string purchase_type)
	{
		Soomla.Store.VirtualCurrencyPack[] baliky = {
			PaymentAssets.SoftCurrencyPack1, PaymentAssets.SoftCurrencyPack2, PaymentAssets.SoftCurrencyPack3,
			PaymentAssets.SoftCurrencyPack4, PaymentAssets.SoftCurrencyPack5, PaymentAssets.SoftCurrencyPack6,
			PaymentAssets.SoftCurrencyPack7, PaymentAssets.SoftCurrencyPack8, PaymentAssets.SoftCurrencyPack9,
			PaymentAssets.SoftCurrencyPack10, PaymentAssets.SoftCurrencyPack11, PaymentAssets.SoftCurrencyPack12,
			PaymentAssets.SoftCurrencyPack14 };
		// pack_index is 1-based. 13 maps to the last array entry, SoftCurrencyPack14; any value
		// outside 1..13 throws.
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + baliky[pack_index - 1].CurrencyAmount);
		// Marks the player as having bought before, whatever pack_index was.
		PlayerPrefs.SetInt("player has previously purchased", 1);
		refresh_money();
	}

	//------------------ KOLESO (wheel of fortune) ------------------

	/// <summary>
	/// "wheel of fortune spin": the wheel's disc starts turning (it pays its segment when it stops).
	/// </summary>
	public void roztoc_koleso()
	{
		FindObjectOfType<KOLESO_ROTATION_SCRIPT>().roztoc();
	}

	/// <summary>
	/// End of the wheel of fortune game: the round's total is paid and the game fades away.
	/// </summary>
	public void end_wos()
	{
		// The wheel total is kept in the shared ALL.pom_int until it is shown and paid.
		ALL.pom_int = FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra;
		ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx = true;
		ALL.FX_MANAGER_LINK.wheel_of_fortune_game_reward_fx_cislo = "" + ALL.pom_int;
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + ALL.pom_int);
		refresh_money();
		ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
		// Turning this component on lets it fade the game's sprites out.
		GameObject.Find("WHEEL_OF_FORTUNE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}

    public void tick(bool fu = false)
    {

        // Set true here at every call; only a fixed-step call can clear it in the loop below.
        all_items_stable = true;

        int i, money_index, item_index;
        

        // All seven reels are moved on every call, even in worlds that use fewer reels.
        for (i = 0; i< 7;i++)
        {

            // toto je kod na dorovnanie rychlosti jednotlivych lines na line speed max a zastavenie jednotlivych lines
            if (item_pooling_indexes[i] < poradie[i].Count - 2)
            {
                // A reel still short of Count - 2 eases toward line_speed_max as a weighted
                // average, getting faster from rest.
                line_speeds[i] = ( (line_speeds[i] * (item_line_moving_speed + item_line_moving_speed_zarazka*(ZARAZKOVANIE? 1:0)) ) + line_speed_max) / (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0) + 1f);
            }
            else
            {

                    // The stop threshold is -0.03, or -0.095 while the first-spin flag is on. With
                    // the 4/5 decay from -0.3, speed passes -0.095 after 6 ticks and -0.03 after
                    // 11, so the intro roll stops sooner.
                    if (line_speeds[i] > -0.03f + (  SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI ? -0.065f : 0 )&& line_moving[i] == true)
                {
                    // From here the reel counts as stopped, so the stop sound plays once per reel
                    // and spin.
                    line_moving[i] = false;
                    ALL.SOUND_MANAGER_LINK.zvuk_line = true;

                        // POPISKO DOLE: toto je na to aby sa items zarazkovali
                        // ked to bude aj pri kralovskej a zarazkach zarazkovat tak treba toto odstranit
                        // a nechat tam to bez toho ifu
                        if (ZARAZKOVANIE)
                        {

                            // The stop speed changes sign so the reel springs back: -0.02 becomes
                            // +0.0386.
                            line_speeds[i] *= -1.93f;
                        }
                    }
                    else if (line_speeds[i] > -0.03f + ( SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI? -0.065f : 0 ) && line_moving[i] == false &&
                            ZARAZKOVANIE == true)
                    {
                            // Each later tick damps the bounce by 0.95 on top of the decay below.
                            // A positive speed is always above the threshold, so this keeps
                            // running while ZARAZKOVANIE is on.
                            line_speeds[i] *= 0.95f;
                    }
               
                    // Every tick in the stop phase scales the speed by w / (w + 1): 0.8 with the
                    // weight of 4, 8/9 with the weight of 8.
                    line_speeds[i] = (line_speeds[i] * (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0))) / (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0) + 1f);
            }

            // POZOR !!!!!!!!!!! NASLEDOVNY IF TOTO MUSI BYT JE PODMIENENE,
            // NESMIE BYT SPUSTENE ANI PRI IDLE !!!!! A PRI KRALOVSKOM FREESPINE A PRI ZARAZKE
            if (i >= 5 && line_speeds[i] < -0.295f)
                line_speeds[i] = -0.295f;
            
            // Reels 6 and 7 move exactly like reel 5. Their own easing only affects when their
            // line_moving flag and stop sound change.
            if (i >= 5)
                line_speeds[i] = line_speeds[4];

            // The step is not scaled by time, so a reel moves line_speeds[i] on every tick call,
            // rendered frames included.
            GameObject.Find("slot_line_" + (1 + i)).transform.Translate(0, line_speeds[i], 0);

            // A symbol is spawned when the reel has none yet, or when its top symbol has fallen
            // below ITEMS_SPAWN; at most one per reel per call.
            if (last_item_objects[i] == null || last_item_objects[i].transform.position.y < ITEMS_SPAWN)
            {

                if (current_world == 1)
                    ITEMS_EXTRA_POSUN = - 0.1575f;
                else
                    ITEMS_EXTRA_POSUN = -0.25f;

                // A reel with no symbol starts from 2 * 2.27 − 0.25 = 4.29 (4.3825 in world 1);
                // the new symbol goes one step above that, at 6.56.
                pom_float = (2 * ITEMS_POSUN) + ITEMS_EXTRA_POSUN;
                if (last_item_objects[i] != null)
                    pom_float = last_item_objects[i].transform.position.y;

                // The pool must hold at least one object here, since one is removed for each
                // spawn.
                last_item_objects[i] = item_pooling[0];
                last_item_objects[i].GetComponent<SpriteRenderer>().enabled = true;
                last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = false;
                // Both overlays get their local offsets back on each reuse, since the gigantic
                // mark shifts "pred" by (0.72, -0.72).
                last_item_objects[i].transform.Find("za").transform.localPosition = new Vector3(0.013f, -0.02f, 0.1692f);
                last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = false;
                last_item_objects[i].transform.Find("pred").transform.localPosition = new Vector3(0.013f, -0.02f, -0.1692f);
                last_item_objects[i].transform.parent = GameObject.Find("slot_line_" + (1 + i)).transform;
                // Placed one ITEMS_POSUN above the previous top symbol, so the spacing stays even
                // whatever the speed.
                last_item_objects[i].transform.position = new Vector3(GameObject.Find("slot_line_" + (1 + i)).transform.position.x,
                    pom_float + ITEMS_POSUN, GameObject.Find("slot_line_" + (1 + i)).transform.position.z);
                last_item_objects[i].GetComponent<Recycle>().enabled = true;

                // Each world owns ten sprites in item_sprites: symbol 7 in world 2 is sprite 27.
                last_item_objects[i].GetComponent<SpriteRenderer>().sprite = item_sprites[poradie[i][item_pooling_indexes[i]] + PlayerPrefs.GetInt("world") * 10];
                scale_item_accordingly_by_world(last_item_objects[i], current_world, poradie[i][item_pooling_indexes[i]]);

                // True for the outcome rows and the three symbols after them. Example: with Count
                // 22 that is index 16 to 21.
                if (poradie[i].Count - item_pooling_indexes[i] < 7)
                {

                    // MINIGAMES TREBA SPEKTAKULARNE EFEKTY ---------------------------------------------------------------------------
                    // 10 = CARDS
                    // 11 = WHEEL
                    // 12 = SHELL
                    // 13 = COIN !!!
                    // 14 = MANY CHESTS
                    // 15 = ROLL
                    // 16 = TREASURE
                    // 17 = DICE
                    ALL.pom_int5 = sem_special[poradie[i].Count - item_pooling_indexes[i] - 2][i];

                    // sem_special is indexed by Count − index − 2. Index 16 of Count 22 reads row
                    // 4, the bottom visible cell.
                    if (ALL.pom_int5 != 0)
                    {

                        // Minigame icons replace the symbol with the icon on "pred" at 0.8 scale
                        // and start a 45 tick award countdown.
                        if (ALL.pom_int5 == 10)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_CARDS;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 11)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_WHEEL;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 12)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_SHELL;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 13)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_COIN;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 14)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_MANY_CHESTS;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 15)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_ROLL;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 16)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_TREASURE;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 17)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_DICE;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        // EXPERIENCE !!!!!!!!!!!
                        else if (ALL.pom_int5 == 20)
                        {
                            // The star replaces the main sprite, not the overlay; the 70 tick
                            // special countdown later starts its effects.
                            last_item_objects[i].GetComponent<SpriteRenderer>().sprite = experience_hviezdicka_s_okrajom;
                            last_item_objects[i].transform.localScale = Vector3.one * 0.7f;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.7f;
                            DE_claim_reward_special = 70;
                        }
                        // SOCCER SUPER COLLECTABLE!
                        else if (ALL.pom_int5 == 30)
                        {
                            // Collectables show on "pred" at 0.4 scale, with a 60 tick countdown
                            // before their effect.
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_soccer;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 31)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_oasis;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 32)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_jungle;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 33)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_ocean;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 34)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_egypt;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 35)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_booty_hunt;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 36)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_sushi;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 37)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_beach;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 38)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_hockey;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 40)
                        {
                            // The gigantic mark copies the symbol into "pred", shows it 1.3 times
                            // larger and shifted, and starts a 20 tick countdown to its payout.
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            last_item_objects[i].transform.localScale = Vector3.one * 1f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.3f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = last_item_objects[i].GetComponent<SpriteRenderer>().sprite;
                            last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.72f, -0.72f, 0.0f);
                            DE_claim_reward_special = 20;
                            gigantic_item_this_spin = last_item_objects[i];
                        }
                        else if (ALL.pom_int5 == 301)
                        {
                            // The experience fragment replaces the symbol on "pred" at 1.4 scale,
                            // with a 60 tick award countdown.
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.4f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = tap_experience_fragment;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 302)
                        {
                            // The money fragment works the same way at 1.3 scale.
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.3f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = tap_money_fragment;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 41)
                        {
                            // Code 41 only hides the symbol and starts no countdown.
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                        }
                        // Set for any nonzero mark, so the countdowns that read it always see the
                        // latest marked cell.
                        minigame_fx_obj = last_item_objects[i];
                    }
                }
                // The next spawn on this reel takes the following symbol of the run.
                item_pooling_indexes[i]++;
                item_pooling.Remove(last_item_objects[i]);

                // The rolling sound is requested on reels 2, 4 and 6, and only in fixed steps, on
                // each symbol they spawn.
                if ((i % 2 == 1) && fu == true)
                {
                    Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_rolling = true;
                }


            }
            // toto je tu na to aby sa vypol auto spin pressed lebo to nejak inak neviem smarter spravit
            if (fu == true && line_speeds[i] < -0.01f)
                all_items_stable = false;


        }



            // The divisor for the rewarding delays. Example: with 2, claims come every 45 / 2 = 22
            // ticks instead of 45.
            pom_float = 1f;
        if (spin_pressed_while_spinning == true ||  fast_mode == true)
        {
            pom_float = 2f;
            if (auto_spin_TODO != 0 && fast_mode == true)
            {
                // Auto spin in fast mode runs at 1.35, slower than a single fast spin.
                pom_float = 1.35f;
            }
            if (spin_pressed_while_spinning3 == true)
            {
                pom_float = 3f;
            }
        }





        // ak sa item linie zastavili ++++++++++++++++++++++++++++++++++++++++++++

        if (fu == true && all_items_stable == true && resolve_rewards == true)
        {
            // Cleared first so the rewarding starts only once for this spin.
            resolve_rewards = false;
            rewarding_in_progress = true;

            // zaciname len pri 0!
            win_index = 0;

            // Random.Range with whole numbers leaves out the maximum, so every index of the frame
            // list can be chosen.
            items_win_ramiky_index = UnityEngine.Random.Range(0 , items_win_ramiky.Count);


            // nastav timing pre pohybosanie refreshov itemov a destructia pamate + ostatne
            DE_claim_reward_timer = 1;
            // One claim per winning line.
            DE_claim_reward_counter = next_winnings.Count;
            // The first removal comes 2 + (45 − 5) / divisor ticks in: 42 at divisor 1, 22 at
            // divisor 2. After that removals come at the same pace as claims, so each win is
            // removed a little before the next is claimed.
            DE_destroy_reward_timer = (int)(2 + (DE_claim_destroy_reward_timer_max - 5) / pom_float);
            DE_destroy_reward_counter = next_winnings.Count;
            // Example: 3 wins → 2 + 4 * 45 + 22 = 204 ticks. The divisor does not scale this, so
            // in fast mode the counters usually finish first.
            DE_end_rewarding_timer = 2 + ((next_winnings.Count + 1) * DE_claim_destroy_reward_timer_max) + (DE_claim_destroy_reward_timer_max/2);


            // FX na koberce
            if (next_winnings.Count == 2)
            {
                ALL.FX_MANAGER_LINK.combo_2x_fx = true;

                // Quest 5 counts any spin with two or more winning lines.
                QUESTS_MANAGER.tick_quest_index(5);
            }
            if (next_winnings.Count == 3)
            {
                ALL.FX_MANAGER_LINK.combo_3x_fx = true;
                
                QUESTS_MANAGER.tick_quest_index(5);
            }
            if (next_winnings.Count == 4)
            {
                ALL.FX_MANAGER_LINK.combo_4x_fx = true;
                
                QUESTS_MANAGER.tick_quest_index(5);
            }
            if (next_winnings.Count >= 5)
            {
                ALL.FX_MANAGER_LINK.combo_5x_fx = true;
                
                QUESTS_MANAGER.tick_quest_index(5);
            }


            // toto je na rozhodnutie aky efekt sa pomaly bude zobrazovat v herni
            ALL.pom_int4 = Random.Range(0, 100);

            
            if (vyherny_pomer >= 1.00f && vyherny_pomer < 4.00f)
            {
                // pom_int4 runs from 0 to 99, so the four words have about equal chances: 0–25,
                // 26–50, 51–75 and 76–99.
                if (ALL.pom_int4 <= 25)
                    ALL.FX_MANAGER_LINK.fx_a_good = true;
                else if (ALL.pom_int4 <= 50)
                    ALL.FX_MANAGER_LINK.fx_a_nice = true;
                else if (ALL.pom_int4 <= 75)
                    ALL.FX_MANAGER_LINK.fx_a_brilliant = true;
                else if (ALL.pom_int4 <= 100)
                    ALL.FX_MANAGER_LINK.fx_a_super = true;
                ALL.FX_MANAGER_LINK.random_money_fx = true;
            }

            else if (vyherny_pomer >= 4.00f && vyherny_pomer < 8.00f)
            {
                if (ALL.pom_int4 <= 25)
                    ALL.FX_MANAGER_LINK.fx_a_well_done = true;
                else if (ALL.pom_int4 <= 50)
                    ALL.FX_MANAGER_LINK.fx_a_wow = true;
                else if (ALL.pom_int4 <= 75)
                    ALL.FX_MANAGER_LINK.fx_a_perfect = true;
                else if (ALL.pom_int4 <= 100)
                    ALL.FX_MANAGER_LINK.fx_a_ultra_score = true;
                ALL.FX_MANAGER_LINK.random_money_fx = true;
            }
            // toto je v poriadku
            else if (vyherny_pomer >= 8.00f && vyherny_pomer < 11.00)
            {
                // Mega wins (ratio 8 to 11) count for quest 1 and rain coins from both sides.
                ALL.FX_MANAGER_LINK.fx_a_mega_win = true;
                QUESTS_MANAGER.tick_quest_index(1);
                ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
                ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
                ALL.FX_MANAGER_LINK.particle_zo_stredu = true;
            }
            // toto je v poriadku
            else if (vyherny_pomer >= 11.00)
            {
                // Giga wins also count for quest 1 and hand best_result_so_far to the collect
                // effect.
                QUESTS_MANAGER.tick_quest_index(1);
                ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
                ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
                ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = best_result_so_far;
                ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
                ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
                ALL.FX_MANAGER_LINK.ziara_zospodu = true;

                // reseting best result so far
                best_result_so_far = 0;

                // Each line's money is set to 0 after the collect effect has taken the total.
                for (money_index = 0; money_index < next_winnings_money.Count; money_index++)
                    next_winnings_money[money_index] = 0;
            }
            
        }

        // MINIGAMES !!!!!!!!!!!!!

        if (DE_claim_reward_minigame_timer > 0)
        {
            // Counts down on every tick call, so the award comes 45 or 60 calls after the cell
            // landed.
            DE_claim_reward_minigame_timer--;
            if (DE_claim_reward_minigame_timer == 0)
            {
                // tu bude fx na dopadnutie daneho minigame prizu

                ALL.FX_MANAGER_LINK.spawn_pos = new Vector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -20.0f);
                // The award effect plays at the cell's position, drawn at z -20.
                ALL.FX_MANAGER_LINK.boom2 = true;

                // The award is chosen by comparing the cell's "pred" sprite with the scene's icon
                // references, in this order.
                if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_CARDS)
                {
                    // Adds a free play, which refresh_show_minigames at the end of this block then
                    // shows on the button.
                    PlayerPrefs.SetInt("FREE_MINIGAME_CARDS", PlayerPrefs.GetInt("FREE_MINIGAME_CARDS") + 1);
                    ALL.FX_MANAGER_LINK.claim_cards = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_SHELL)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_SHELL", PlayerPrefs.GetInt("FREE_MINIGAME_SHELL") + 1);
                    ALL.FX_MANAGER_LINK.claim_shells = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_WHEEL)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_WHEEL", PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL") + 1);
                    ALL.FX_MANAGER_LINK.claim_wheel = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_TREASURE)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_TREASURE", PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE") + 1);
                    ALL.FX_MANAGER_LINK.claim_treasures = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_DICE)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_DICE", PlayerPrefs.GetInt("FREE_MINIGAME_DICE") + 1);
                    ALL.FX_MANAGER_LINK.claim_dices = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_COIN)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_COIN", PlayerPrefs.GetInt("FREE_MINIGAME_COIN") + 1);
                    ALL.FX_MANAGER_LINK.claim_coin = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_MANY_CHESTS)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_MANY_CHESTS", PlayerPrefs.GetInt("FREE_MINIGAME_MANY_CHESTS") + 1);
                    ALL.FX_MANAGER_LINK.claim_many_chests = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_ROLL)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_ROLL", PlayerPrefs.GetInt("FREE_MINIGAME_ROLL") + 1);
                    ALL.FX_MANAGER_LINK.claim_roll = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_beach)
                {
                    // Collectables start their effect and show the collectables visual; this block
                    // stores nothing in PlayerPrefs for them.
                    ALL.FX_MANAGER_LINK.fx_b_collectables_beach = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_booty_hunt)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_booty_hunt = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_egypt)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_egypt = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_jungle)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_jungle = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_oasis)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_oasis = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_ocean)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_ocean = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_soccer)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_soccer = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_sushi)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_sushi = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_hockey)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_hockey = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.tap_experience_fragment)
                {
                    // Each found fragment adds one and blocks button presses for 100.
                    PlayerPrefs.SetInt("experience fragment", PlayerPrefs.GetInt("experience fragment") + 1);
                    ALL.FX_MANAGER_LINK.fx_a_exp_fragment_found = true;
                    Button.min_time_to_press_any_button_again = 100;
                    if (PlayerPrefs.GetInt("experience fragment") >= 5)
                    {
                        // Invoke calls the method by its name after 2 seconds, so renaming
                        // delayed_exp_event_start breaks it without a compile error. At 5 or more
                        // fragments, presses stay blocked for 260.
                        Invoke("delayed_exp_event_start", 2.0f); //  THIS MUST BE IN RISE SYNC WITH THE EVENT CLOSE TIMER NOW IT IS SYNCED
                        Button.min_time_to_press_any_button_again = 160 + 100;
                    }
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.tap_money_fragment)
                {
                    // Counted and timed the same way as the experience fragment, starting
                    // delayed_money_event_start at 5 or more.
                    PlayerPrefs.SetInt("money fragment", PlayerPrefs.GetInt("money fragment") + 1);
                    Button.min_time_to_press_any_button_again = 100;
                    ALL.FX_MANAGER_LINK.fx_a_money_fragment_found = true;
                    if (PlayerPrefs.GetInt("money fragment") >= 5)
                    {
                        Invoke("delayed_money_event_start", 2.0f);  //  THIS MUST BE IN RISE SYNC WITH THE EVENT CLOSE TIMER

                        Button.min_time_to_press_any_button_again = 160 + 100;
                    }

                }


                refresh_show_minigames();
            }
        }

        // EXPERIENCE !!!
        if (DE_claim_reward_special > 0)
        {
            // Counts down the star (70) or gigantic (20) countdown.
            DE_claim_reward_special--;
            
            if (DE_claim_reward_special == 0)
            {
                // HIGH STAKES !!!!!!

                if (gigantic_item_this_spin != null)
                {
                    // The gigantic symbol is paid before any star check, so a spin that has both
                    // plays only the gigantic payout.
                    ALL.FX_MANAGER_LINK.fx_a_gigantic = true;
                    QUESTS_MANAGER.tick_quest_index(2);

                    Instantiate(reward_jackpot_prefab,
                        gigantic_item_this_spin.transform.Find("pred").transform.position, new Quaternion());

                    // Pays 4 times the total bet, parsed from txt_total_bet, which refresh_bet
                    // writes as a plain integer. Example: total bet 60 pays 240.
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") +
                        4 * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));

                    post_refresh_total_win_hodnota = 4 * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);

                    // Keeps txt_total_win showing this payout for 200 fixed steps.
                    post_refresh_total_win_timer = 200;
                    refresh_total_win();
                    refresh_money();

                }
                else
                {
                    // EXPERIENCE ZAKOPARAJ
                    if (minigame_fx_obj.GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.experience_hviezdicka_s_okrajom)
                    {
                        // The star is found by its main sprite, as set when the cell spawned.
                        ALL.FX_MANAGER_LINK.stars_dazd_z_hora_shorter = true;

                        // One effect for each star placed: 1, 2 or 3 stars play star1, star1 and
                        // star2, or all three.
                        if (exp_stars_in_last_spin > 0)
                            ALL.FX_MANAGER_LINK.fx_a_star1 = true;
                        if (exp_stars_in_last_spin > 1)
                            ALL.FX_MANAGER_LINK.fx_a_star2 = true;
                        if (exp_stars_in_last_spin > 2)
                            ALL.FX_MANAGER_LINK.fx_a_star3 = true;

                     
                        // Set below 0 so the countdown is not started again; end_rewarding waits
                        // only while this is above 0.
                        DE_claim_reward_special = -1;
                    }
                }


            }
        }






        // The first claim comes when the timer set to 1 runs out. Later claims are 45 / divisor
        // ticks apart: 45, 33, 22 or 15 for divisors 1, 1.35, 2 and 3.
        if (DE_claim_reward_counter != 0 && DE_claim_reward_timer > 0)
        {
            DE_claim_reward_timer--;
            if (DE_claim_reward_timer == 0)
            {
                DE_claim_reward_counter--;
                DE_claim_reward_timer = (int)(DE_claim_destroy_reward_timer_max / pom_float);
                claim_reward();

            }

        }




        // Removals follow the same spacing as claims, starting from the offset set when the
        // rewarding began.
        if (DE_destroy_reward_counter != 0 && DE_destroy_reward_timer > 0)
        {
            DE_destroy_reward_timer--;
            if (DE_destroy_reward_timer == 0)
            {
                DE_destroy_reward_counter--;
                DE_destroy_reward_timer = (int)(DE_claim_destroy_reward_timer_max / pom_float);
                destroy_reward();
              
            }

        }


        // Both counters start at next_winnings.Count, so with no wins the first part is true at
        // once and only a pending DE_claim_reward_special holds the end back.
        if (DE_end_rewarding_timer > 0 && spinning_in_progress == true)
        {
            DE_end_rewarding_timer--;
            if ( (DE_claim_reward_counter == 0 && DE_destroy_reward_counter == 0) ||
                DE_end_rewarding_timer == 0)
            {
                if( DE_claim_reward_special <= 0)
                    end_rewarding();
            }

        }

        // Spaces out fx_delayed calls by DE_fx_delayed_timer_max / divisor ticks. Whatever sets
        // DE_fx_delayed_counter decides how many calls there are.
        if (DE_fx_delayed_counter != 0 && DE_fx_delayed_timer > 0)
        {
            DE_fx_delayed_timer--;
            if (DE_fx_delayed_timer == 0)
            {
                DE_fx_delayed_counter--;
                DE_fx_delayed_timer = (int)(DE_fx_delayed_timer_max / pom_float);
                // SPECIAL COLLECTOR MOD HRY HOTFIX !
                if (SPIN_STRATEGY_REELS.collector_mod_hry == true)
                {
                    // In collector mode every cell of the current winning line gets its fx_delayed
                    // call at once, and the counter is cleared so no further steps follow.
                    DE_fx_delayed_timer = 1;
                    for (item_index = 0; item_index < next_winnings_items_list[win_index].Count; item_index++)
                        fx_delayed();
                    DE_fx_delayed_counter = 0;
                }
                else
                {
                    fx_delayed();
                }
                



            }

        }
        // Runs win_index_delayed once when its countdown reaches 0; whatever sets the timer
        // chooses the delay.
        if (DE_win_index_delayed_timer > 0)
        {
            DE_win_index_delayed_timer--;
            if (DE_win_index_delayed_timer == 0)
            {

                win_index_delayed();
            }

        }




    }
}
