/*
 * Acts as a global hub for the game. Awake finds manager components in the scene and publishes
 * them in static link fields, sets a 60 fps target and loads a saved offset in seconds, which
 * FixedUpdate adds to DateTime.Now to keep DATETIME_NOW, the clock other code reads. Update
 * measures frame rate, counts down Button.min_time_to_press_any_button_again and maps keys to
 * direct edits of PlayerPrefs values, quests and that offset. Static helpers store dates in
 * PlayerPrefs as six integers per key, price speedups in diamonds, format durations and spawn
 * reward objects from GameEngine prefabs, most through GAMEENGINE_LINK, so Awake must run first.
 * Many helpers share public static scratch fields instead of locals.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

public class ALL : MonoBehaviour {
	/// <summary>
	/// Target frame rate, copied from Application.targetFrameRate in Awake; FixedUpdate also uses
	/// it as the divisor of its step counter, so it should stay nonzero.
	/// </summary>
	public static int fps = 60;
	/// <summary>
	/// Instant rate computed from the last frame's deltaTime; fps_current_1sec below holds the mean
	/// of 60 such samples, refreshed every 60th frame.
	/// </summary>
	public static int fps_current = 60;
	public static int fps_current_1sec = 60;

	/// <summary>
	/// Gold per diamond, used by vypocitaj_dia_pocet_k_zaplateniu_ceny to turn a gold price into a
	/// diamond count.
	/// </summary>
	public static int dia_to_gold_conversion = 250;

	/// <summary>
	/// Counts FixedUpdate steps since load; tested with % to drive the every-4-steps clock refresh
	/// and the every-fps-steps checks.
	/// </summary>
	public static float timer = 0;

	//this var helps me to write shorter variables within same class
	public static float cas1 = 0f;
	public static float cas2 = 0f;

	//colors
	public static Color COLOR_WHITE_EMPTY = Color.white;
	public static Color COLOR_BLACK_EMPTY = Color.black;

	public static DateTime pom_date;
	/// <summary>
	/// Public static scratch fields, so any caller may overwrite them between uses; a value stored
	/// here must be read before calling other code that uses the same field.
	/// </summary>
	public static int pom_int = 0, pom_int2 = 0, pom_int3 = 0, pom_int4 = 0, pom_int5 = 0, pom_int6 = 0, pom_int7 = 0, pom_int8 = 0, pom_int9 = 0, pom_int10 = 0, pom_int11 = 0, pom_int12 = 0, pom_int13 = 0;
	public static float pom_float = 0f, pom_float2 = 0f, pom_float3 = 0f, pom_float4 = 0f;
	public static string pom_string = string.Empty, pom_string2 = string.Empty, pom_string3 = string.Empty;
	public static GameObject pom_obj;
	public static Color pom_color;
	public static Ray pom_ray;
	public static RaycastHit pom_hit;
	public static bool pom_bool;
	public static Transform pom_transform;
	public static Vector3 pom_vector3;

	/// <summary>
	/// Reused by newVector3; because Vector3 is a struct, each caller receives its own copy and
	/// does not share this field.
	/// </summary>
	private static Vector3 newVector3_pom = Vector3.zero;
	// completne rovnake ako newVector3 funkcia, ale vracia vector 2 a nemusi mat priradeny vstup z,
	private static Vector2 newVector2_pom = Vector2.zero;							

	//celkovy cas v systeme
	public static DateTime DATETIME_NOW;
	/// <summary>
	/// Seconds added to DateTime.Now to form DATETIME_NOW; loaded in Awake and written back to
	/// PlayerPrefs on every change, so the offset survives restarts.
	/// </summary>
	static int DATETIME_PLUS = 0;

	//managers, links public static vars,
	//internal links --------------------------------------
	public static WORLD_MANAGER WORLD_MANAGER_LINK;
	/// <summary>
	/// Awake fills BUTTON, SOUND_MANAGER, SOUNDTRACK, FX_MANAGER, SLOTS, SLOT_WORLDS_MANAGER,
	/// GAMEENGINE, ZAPNI_VYPNI_BLUR and QUESTS_MANAGER links through FindObjectOfType, which yields
	/// null when the scene has no such object.
	/// </summary>
	public static BM_MANAGER BM_MANAGER_LINK;
	public static GameEngine GAMEENGINE_LINK;
	public static Transform WORLD_LINK;
	public static QUESTS_MANAGER QUESTS_MANAGER_LINK;
	public static WPI_MANAGER WPI_MANAGER_LINK;
	public static WARP_MANAGER WARP_MANAGER_LINK;
	public static Nebula_MANAGER NEBULA_MANAGER_LINK;
	public static SPACESHIP_BUILD_MANAGER SPACESHIP_BUILD_MANAGER_LINK;
	public static TUTORIAL_MANAGER TUTORIAL_MANAGER_LINK;
	public static WORLD_auto_sizer WORLD_auto_sizer_LINK;
	public static zapni_vypni_blur ZAPNI_VYPNI_BLUR_LINK;
	public static Button BUTTON_LINK;
	public static SLOTS SLOTS_LINK;
	public static SLOT_WORLDS_MANAGER SLOT_WORLDS_MANAGER_LINK;
	public static FX_MANAGER FX_MANAGER_LINK;
	public static SOUND_MANAGER SOUND_MANAGER_LINK;
	public static Soundtrack SOUNDTRACK_LINK;


	/// <summary>
	/// When true, each FixedUpdate check sets player_ELEMENTS0 to player_ELEMENTS5 to 1000.
	/// </summary>
	public static bool HACK_SOURCES = false;
	/// <summary>
	/// When true, each FixedUpdate check adds 3600 seconds to DATETIME_PLUS and saves it.
	/// </summary>
	public static bool HACK_SPEEDUP_TIME = false;


	//******************************************************************************START
	void Awake () {
		// Keeps the device screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		Button.ENABLE_ALL_BUTTONS = true;
		BUTTON_LINK = FindObjectOfType<Button>();

		SOUND_MANAGER_LINK = FindObjectOfType<SOUND_MANAGER>();
		
		SOUNDTRACK_LINK = FindObjectOfType<Soundtrack>();
		
		FX_MANAGER_LINK = FindObjectOfType<FX_MANAGER>();
		SLOTS_LINK = FindObjectOfType<SLOTS>();
		SLOT_WORLDS_MANAGER_LINK = FindObjectOfType<SLOT_WORLDS_MANAGER>();
		// Requires a camera tagged MainCamera that carries a GameEngine component; most spawn
		// helpers below read prefabs and sprites through this link.
		GAMEENGINE_LINK = Camera.main.GetComponent<GameEngine>();
		ZAPNI_VYPNI_BLUR_LINK = FindObjectOfType<zapni_vypni_blur>();
		QUESTS_MANAGER_LINK = FindObjectOfType<QUESTS_MANAGER>();

		pom_color = Color.white;
		COLOR_WHITE_EMPTY = Color.white;
		// Transparent copies of white and black: white becomes (1, 1, 1, 0) and black becomes (0,
		// 0, 0, 0).
		COLOR_WHITE_EMPTY.a = 0f;
		pom_color = Color.black;
		COLOR_BLACK_EMPTY = Color.black;
		COLOR_BLACK_EMPTY.a = 0f;

		// fps is read back from targetFrameRate so both measured counters start at 60 rather than
		// at an unmeasured value.
		Application.targetFrameRate = 60;
		fps = Application.targetFrameRate;
		fps_current = fps;
		fps_current_1sec = fps;

		// Until the fourth FixedUpdate step this holds plain DateTime.Now; the offset loaded next
		// is applied only from that refresh on.
		DATETIME_NOW = DateTime.Now;
		// GetInt returns 0 for a key that was never saved, so a fresh install starts with no
		// offset.
		DATETIME_PLUS = PlayerPrefs.GetInt("DATETIME_PLUS");

		Button.ENABLE_ALL_BUTTONS = true;
		TUTORIAL_MANAGER.name_last_used = string.Empty;
	}
	
	void Start () {
		
	}

	/// <summary>
	/// fps_cnt counts frames; fps_cnt2 sums fps_current over the 59 frames between each 60th frame.
	/// </summary>
	int fps_cnt = 0;
	int fps_cnt2 = 0;
	void Update () {
		// Example: deltaTime 0.02 gives 50; the cast truncates, so 0.017 gives 58.
		fps_current = (int)(1f / Time.deltaTime);
		fps_cnt++;
		if(fps_cnt % 60 == 0) {
			// On every 60th frame the 59 stored samples plus this one are averaged; e.g. 59 frames
			// at 60 plus one at 30 gives (3540 + 30) / 60 = 59.
			fps_current_1sec = (fps_cnt2 + fps_current) / 60;
			fps_cnt2 = 0;
		}
		else {
			fps_cnt2 += fps_current;
		}

		// M picks 0 to 9, and cases 2, 8 and 9 all add a wheel ticket, so the wheel has 3 chances
		// in 10 and each other minigame 1 in 10. The matching FX_MANAGER claim flag is set, and
		// the minigame enter button is switched to state 1 with the cards icon whatever was
		// picked.
		if(Input.GetKeyDown(KeyCode.M)) {
			switch(UnityEngine.Random.Range(0, 10)) {
			case 0:
				PlayerPrefs.SetInt("FREE_MINIGAME_CARDS", PlayerPrefs.GetInt("FREE_MINIGAME_CARDS") + 1);
				 FX_MANAGER_LINK.claim_cards = true;
				break;
			case 1:
				PlayerPrefs.SetInt("FREE_MINIGAME_SHELL", PlayerPrefs.GetInt("FREE_MINIGAME_SHELL") + 1);
				 FX_MANAGER_LINK.claim_shells = true;
				break;
			case 2:
			case 8:
			case 9:
				PlayerPrefs.SetInt("FREE_MINIGAME_WHEEL", PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL") + 1);
				 FX_MANAGER_LINK.claim_wheel = true;
				break;
			case 3:
				PlayerPrefs.SetInt("FREE_MINIGAME_TREASURE", PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE") + 1);
				 FX_MANAGER_LINK.claim_treasures = true;
				break;
			case 4:
				PlayerPrefs.SetInt("FREE_MINIGAME_DICE", PlayerPrefs.GetInt("FREE_MINIGAME_DICE") + 1);
				 FX_MANAGER_LINK.claim_dices = true;
				break;
			case 5:
				PlayerPrefs.SetInt("FREE_MINIGAME_COIN", PlayerPrefs.GetInt("FREE_MINIGAME_COIN") + 1);
				 FX_MANAGER_LINK.claim_coin = true;
				break;
			case 6:
				PlayerPrefs.SetInt("FREE_MINIGAME_ROLL", PlayerPrefs.GetInt("FREE_MINIGAME_ROLL") + 1);
				 FX_MANAGER_LINK.claim_roll = true;
				break;
			case 7:
				PlayerPrefs.SetInt("FREE_MINIGAME_MANY_CHESTS", PlayerPrefs.GetInt("FREE_MINIGAME_MANY_CHESTS") + 1);
				 FX_MANAGER_LINK.claim_many_chests = true;
				break;
			}//switch
			GameObject.Find("button_mini_game_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite = SLOTS_LINK.minigame_icon_enter_CARDS;
		}//m

		// F overwrites FREE SPINS COUNTER with 100 rather than adding to it.
		if(Input.GetKeyDown(KeyCode.F)) {
			PlayerPrefs.SetInt("FREE SPINS COUNTER", 100);
		}

		if(Input.GetKeyDown(KeyCode.H)) {
			PlayerPrefs.SetInt("LAST_OPENED_SALE", 300);
			PlayerPrefs.SetInt("LAST_OPENED_SALE2", 300);
		}

		if(Input.GetKeyDown(KeyCode.Q)) {
			// Adds a quest via addRandomQuest(-1), then rebuilds the quest window so it shows at
			// once.
			QUESTS_MANAGER_LINK.addRandomQuest(-1);
			QUESTS_MANAGER_LINK.prepare_quests_window_visual_look_openup();
		}

		// GetKey, not GetKeyDown: while A is held this runs every frame, ticking quest indexes 0
		// to 99 once with 1 and twice with 0, then rebuilding the window.
		if(Input.GetKey(KeyCode.A)) {
			for(int i = 0; i < 100; i++) {
				QUESTS_MANAGER.tick_quest_index(i, 1);
				QUESTS_MANAGER.tick_quest_index(i, 0);
				QUESTS_MANAGER.tick_quest_index(i, 0);
			}
			QUESTS_MANAGER_LINK.prepare_quests_window_visual_look_openup();
		}

		// F10, F11, F12 and F9 advance the clock offset by 1 s, 60 s, 3600 s and 86400 s. Each
		// also sets Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko to 500, resets
		// SLOTS.ACTION_klud_timer and saves the offset, which DATETIME_NOW picks up at the next
		// 4-step refresh.
		if(Input.GetKeyDown(KeyCode.F10)) {
			DATETIME_PLUS++;
			Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 500;
			SLOTS.ACTION_klud_timer = 0;
			PlayerPrefs.SetInt("DATETIME_PLUS", DATETIME_PLUS);
		}

		if(Input.GetKeyDown(KeyCode.F11)) {
			DATETIME_PLUS += 60;
			Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 500;
			SLOTS.ACTION_klud_timer = 0;
			PlayerPrefs.SetInt("DATETIME_PLUS", DATETIME_PLUS);
		}

		if(Input.GetKeyDown(KeyCode.F12)) {
			DATETIME_PLUS += (60 * 60);
			Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 500;
			SLOTS.ACTION_klud_timer = 0;
			PlayerPrefs.SetInt("DATETIME_PLUS", DATETIME_PLUS);
		}

		if(Input.GetKeyDown(KeyCode.F9)) {
			DATETIME_PLUS += (60 * 60 * 24);
			Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 500;
			SLOTS.ACTION_klud_timer = 0;
			PlayerPrefs.SetInt("DATETIME_PLUS", DATETIME_PLUS);
		}

		if(Input.GetKeyDown(KeyCode.F7)) {
			PlayerPrefs.SetInt("money", 20);
		}

		if(Input.GetKeyDown(KeyCode.F6)) {
			// Example: 100 money becomes (int)(150 + 10) = 160, and 0 becomes 10.
			PlayerPrefs.SetInt("money", (int)(PlayerPrefs.GetInt("money") * 1.5f + 10));
			SLOTS.refresh_money();
		}

		if(Input.GetKeyDown(KeyCode.K)) {
			print(Button.ENABLE_ALL_BUTTONS + " " + Button.NEXT_BUTTON_TO_BE_PRESSED);
		}

		// Decreases by one per rendered frame and stops at 0, so this value counts frames.
		if(Button.min_time_to_press_any_button_again > 0) Button.min_time_to_press_any_button_again--;
	}//Update
	/// <summary>
	/// Shifts the game clock by secs, backward when secs is negative, and persists the new offset
	/// right away.
	/// </summary>
	public static void DATETIME_PLUS_ADD_SECS(int secs) {
		DATETIME_PLUS += secs;
		PlayerPrefs.SetInt("DATETIME_PLUS", DATETIME_PLUS);
	}
	/// <summary>
	/// Runs once per physics step, so its step counts follow Time.fixedDeltaTime rather than the
	/// rendered frame rate.
	/// </summary>
	void FixedUpdate() {
		timer++;

		if(timer % 4 == 0) {
			// Refreshed only every fourth fixed step, so DATETIME_NOW can trail DateTime.Now plus
			// the offset by up to three steps.
			DATETIME_NOW = DateTime.Now.AddSeconds(DATETIME_PLUS);
		}

		//HACKS---------------------------------------
		if(timer % fps == 0) {
			//HACK....vsetky sources
			if(HACK_SOURCES) {
				// Element indexes 0 to 5, the same range as the six entries of element_build_cost
				// and element_time_cost.
				for(int so = 0; so < 6; so++) {
					PlayerPrefs.SetInt("player_ELEMENTS" + so, 1000);
				}//for
			}//if

			//HACK....speedup time leveling by +1 hour every second
			if(HACK_SPEEDUP_TIME) {
				DATETIME_PLUS += 3600;
				PlayerPrefs.SetInt("DATETIME_PLUS", DATETIME_PLUS);
			}
		}//sec
	}//FixedUpdate

	//ukladanie DATE
	public static void save_date(string kluc, DateTime dt) {
		//year
		PlayerPrefs.SetInt(kluc + "_y", dt.Year);
		//month
		PlayerPrefs.SetInt(kluc + "_M", dt.Month);
		//day
		PlayerPrefs.SetInt(kluc + "_d", dt.Day);
		//hours
		PlayerPrefs.SetInt(kluc + "_h", dt.Hour);
		//minutes
		PlayerPrefs.SetInt(kluc + "_m", dt.Minute);
		//seconds
		PlayerPrefs.SetInt(kluc + "_s", dt.Second);
	}


	//nacitanie uzivatelskeho datumu v hre
	public static DateTime load_date(string kluc) {
		//RETURN
		return new DateTime(PlayerPrefs.GetInt(kluc + "_y"), PlayerPrefs.GetInt(kluc + "_M"), PlayerPrefs.GetInt(kluc + "_d"), PlayerPrefs.GetInt(kluc + "_h"), PlayerPrefs.GetInt(kluc + "_m"), PlayerPrefs.GetInt(kluc + "_s"));
	}

	//optimizovane aby nevytvaral ram haldu
	public static void swap_two_dates(string key1, string key2) {
		//oba su nenastavene, pokracuj, vsetko je OK
		if(je_load_date_nenastaveny(key1) && je_load_date_nenastaveny(key2)) {
		}
		//1 je nastaveny. takze zmen save klucov
		else if(je_load_date_nenastaveny(key1)) {
			// Only key1 is unset: key2's date is copied into key1 and key2 is cleared, so the keys
			// trade places without loading the unset date, which load_date cannot build because a
			// DateTime year must be at least 1.
			save_date(key1, load_date(key2));
			vymaz_date_save(key2);
		}//else if
		//1 je nastaveny. takze zmen save klucov
		else if(je_load_date_nenastaveny(key2)) {
			save_date(key2, load_date(key1));
			vymaz_date_save(key1);
		}//else if
		//obe su nastavene, normalna swapovacia funkcia
		else {
			// Both are set: key1's date is held in the shared pom_date while key2 overwrites key1,
			// then it is written to key2.
			pom_date = load_date(key1);
			save_date(key1, load_date(key2));
			save_date(key2, pom_date);
		}
	}

	//zisti ci load date v premennej neexistuje
	public static bool je_load_date_nenastaveny(string kluc) {
		// save_date stores a date as six ints under the key plus _y, _M, _d, _h, _m and _s, where
		// _M is month and _m is minute. A year of 0, which GetInt returns for a missing key, marks
		// the date as unset.
		if(PlayerPrefs.GetInt(kluc + "_y") == 0) {
			return true;
		}

		return false;
	}
	//zisti ci load date v premennej existuje
	public static bool je_load_date_nastaveny(string kluc) {
		return !je_load_date_nenastaveny(kluc);
	}
	//vymaze date
	public static void vymaz_date_save(string kluc) {
		// Only the year is cleared; the other five stored fields stay but are ignored, because the
		// unset test reads the year alone.
		PlayerPrefs.SetInt(kluc + "_y", 0);
	}
	// vypocitava rozdiel datetime v sekundach
	public static double compare_dates_and_get_seconds(DateTime date1, string date2) {
		//RETURN
		return (date1 - load_date(date2)).TotalSeconds;
	}

	//vypocitava rozdiel datetime v minutach
	public static double compare_dates_and_get_minutes(DateTime date1, string date2) {
		//RETURN
		return (date1 - load_date(date2)).TotalMinutes;
	}


	public static int[] element_build_cost = new int[] { 50, 50, 100, 100, 150, 200 };


	public static int[] element_time_cost = new int[] { 120, 180, 300, 600, 1200, 1800 };


	//TYPY sourcesov
	public static Color[] element_text_colors = new Color[] {(Color.green + Color.black * 2f) / 3f, //[0]

		(Color.red + Color.black) / 2f, //[1]
		(Color.blue + Color.black) / 2f, //[2]C sources

		Color.white, //[3]M sources
		(Color.blue + Color.black) / 2f, //[4]D sources
		Color.white}; //[5]H sources

	//fast text from color to color for CURRENCY,DIA
	public static Color BLACK_ALPHA_ALMOST = new Color(0f, 0f, 0f, 0.8f);
	public static Color WHITE_ALPHA_ALMOST = new Color(1f, 1f, 1f, 0.8f);

	//---------------------------------HELPER FUNCTIONS ------------------------------------------------
	public void _Start() {
	}

	//odstrani duplikovane znaky v stringu
	public static string remove_duplicate_chars_in_string(string s) {
		// Keeps the first occurrence of each character in order, e.g. "banana" gives "ban"; an
		// empty string gives an empty result.
		string output = string.Empty;
		List<char> found = new List<char>();

		foreach(char c in s) {
			if(found.Contains(c))
				continue;

			output += c;
			found.Add(c);
		}
		return output;
	}//remove_duplicate_chars_in_string

	/// <summary>
	/// Lowercases first so upper-case letters also match; returns true if any of n, d, f, l, t or s
	/// appears, e.g. "Xd" gives true.
	/// </summary>
	public static bool je_v_stringu_nejaky_element(string s) {
		return je_v_stringu_nejaky_maly_element(s.ToLower());
	}

	public static bool je_v_stringu_nejaky_maly_element(string s) {
		if(s.Contains("n") || s.Contains("d") || s.Contains("f") || s.Contains("l") || s.Contains("t") || s.Contains("s")) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same test as the element check, but for c, m and h; e.g. "HM" lowercases to "hm" and returns
	/// true.
	/// </summary>
	public static bool je_v_stringu_nejaky_upgrade(string s) {
		return je_v_stringu_nejaky_maly_upgrade(s.ToLower());
	}

	public static bool je_v_stringu_nejaky_maly_upgrade(string s) {
		if(s.Contains("c") || s.Contains("m") || s.Contains("h")) {
			return true;
		}
		return false;
	}

	public static Vector3 newVector3(float x, float y, float z) {
		newVector3_pom.x = x;
		newVector3_pom.y = y;
		newVector3_pom.z = z;
		return newVector3_pom;
	}//newVector3
	public static Vector2 newVector2(float x, float y) {
		newVector2_pom.x = x;
		newVector2_pom.y = y;
		return newVector2_pom;
	}//newVector2

	public static int vypocitaj_dia_cenu_za_urychlenie_craftenia_elementu(int sec_cas) {
		// Integer division counts whole minutes, and the result is capped at 10: 59 s gives 1, 150
		// s gives 1 + 2 = 3, and 1200 s gives 1 + 9 = 10.
		return 1 + Mathf.Min(9, sec_cas / 60);
	}//vypocitaj_dia_cenu_za_urychlenie_craftenia_elementu

	public static int vypocitaj_dia_cenu_za_urychlenie_missie(int sekund) {
		// Example: 3600 s gives 1, 3601 s gives 2 and 7202 s gives 3; any duration from 0 up costs
		// at least 1.
		return 1 + sekund / 3601;
	}//vypocitaj_dia_cenu_za_urychlenie_missie

	public static int vypocitaj_dia_pocet_k_zaplateniu_ceny(int cena) {
		// Divides by 251, not 250: a price of 250 gives 1 diamond, 251 gives 2 and 502 gives 3.
		return 1 + cena / (dia_to_gold_conversion + 1);
	}

	//notifications
	public static void notification_TEXT(string txt) {
		// Shows txt only while the notification object is at state 0; a call made while it is
		// already showing is dropped, not queued. Setting state 1 and enabling goTo2_return_timer
		// with odpocet 230 starts the display.
		if(GameObject.Find("notification_player_enter").GetComponent<goTo2>().state == 0) {
			GameObject.Find("notification_player_enter").transform.Find("text").GetComponent<TextMesh>().text = txt;
			GameObject.Find("notification_player_enter").GetComponent<goTo2>().state = 1;
			GameObject.Find("notification_player_enter").GetComponent<goTo2_return_timer>().enabled = true;
			GameObject.Find("notification_player_enter").GetComponent<goTo2_return_timer>().odpocet = 230;
		}//if
	}//notification_TEXT

	//money,dia,elements fx
	public static void spawn_money(int value, Vector3 pos, float roztpyl = 1f) {
		if(value == 0) {
			return;
		}

		// plus is the coin count. It starts at 1, gains one per pass of the first loop (i = 2, 3,
		// 4, 6, 8 while below value, at most 5) and one per pass of the second (i = 2, 52, ...,
		// 452 while below value, at most 10), giving 1 to 16 coins. E.g. value 5 gives 5 coins and
		// value 1000 gives 16.
		int plus = 1;
		for(int i = 2; i < value && i < 10; i++) {
			plus++;
			if(i >= 4) {
				i++;
			}
		}

		for(int i = 2; i < value && i < 500; i += 50) {
			plus++;
		}

		// Each coin carries value / plus, and the last also gets the remainder, so the total
		// equals value; e.g. 1000 over 16 coins is 15 × 62 plus a last coin of 62 + 8 = 70.
		int remain = 0;
		if(value % plus != 0) {
			remain = value % plus;
		}
		for(int i = 0; i < plus; i++) {
			// Each coin spawns at the given x and y, with z forced to -80.
			pom_obj = (GameObject)Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -80f), new Quaternion());
			pom_obj.GetComponent<TWEENER>().money_increase = value / plus;
			pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
			if(i == plus - 1) {
				pom_obj.GetComponent<TWEENER>().money_increase = (value / plus) + remain;
			}
		}
	}//spawn_money

	//minigames special fx
	public static void spawn_collect_diamonds(int pocet, Vector3 pos, float roztpyl = 1f) {
		// One diamond object per unit of pocet, each adding 1; a pocet of 0 or less spawns none.
		for(int i = 0; i < pocet; i++) {
			GameObject pom_obj2 = (GameObject)Instantiate(Camera.main.GetComponent<GameEngine>().dia_fx_prefab, newVector3(pos.x, pos.y, -80f), new Quaternion());
			pom_obj2.GetComponent<TWEENER>().dia_increase = 1;
		}
	}//spawn_collect_diamonds

	public static void spawn_collect_element(int pocet, int element_index, Vector3 pos, float roztpyl = 1f) {
		if(pocet == 0) {
			return;
		}
		for(int i = 0; i < pocet; i++) {
			//one CLONE for each
			pom_obj = (GameObject)Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -90f), new Quaternion());
			// One object per unit, reusing the coin prefab but showing the element's sprite;
			// element_index must be a valid index into shop_item_elements_list.
			pom_obj.GetComponent<TWEENER>().element_increase_one_index = element_index;
			pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
			pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.shop_item_elements_list[element_index];
			pom_obj.transform.localScale *= 3.25f;

			pom_obj.GetComponent<TWEENER>().speed = 5f;
		}//for
	}

	/// <summary>
	/// Same pattern as spawn_collect_element, with the upgrade icon, 5× scale and
	/// upgrade_increase_one_index; it logs a message on every call, even when pocet is 0.
	/// </summary>
	public static void spawn_collect_upgrade(int pocet, int upgrade_index, Vector3 pos, float roztpyl = 1f) {
		print ("ALL spawn_collect_upgrade");
		if(pocet == 0) {
			return;
		}
		for(int i = 0; i < pocet; i++) {
			//one CLONE for each
			pom_obj = (GameObject)Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -90f), new Quaternion());
			pom_obj.GetComponent<TWEENER>().upgrade_increase_one_index = upgrade_index;
			pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
			pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.upgrade_icon_list[upgrade_index];
			pom_obj.transform.localScale *= 5f;
			pom_obj.GetComponent<TWEENER>().speed = 5f;
		}//for
	}

	public static void spawn_collect_spins(int pocet, Vector3 pos, float roztpyl = 1f) {
		print("ALL spawn_collect_spin");
		if(pocet == 0) {
			return;
		}
		for(int i = 0; i < pocet; i++) {
			//one CLONE for each
			pom_obj = (GameObject)Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -94f), new Quaternion());
			pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
			// Uses reward icon 3 and sets spins_increase to 1 on each object, so pocet objects
			// carry pocet spins in total.
			pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.shop_item_reward_icon[3];
			pom_obj.transform.localScale *= 2f;
			pom_obj.GetComponent<TWEENER>().speed = 5f;
			//add different singular spin upgrade
			pom_obj.GetComponent<TWEENER>().spins_increase = 1;

		}//for
	}

	public static void spins_max_increase(int pocet, Vector3 pos, float roztpyl = 1f) {
		print("ALL spins_max_increase");
		if(pocet == 0) {
			return;
		}
		for(int i = 0; i < pocet; i++) {
			//one CLONE for each
			pom_obj = (GameObject)Instantiate(GAMEENGINE_LINK.coin_fx_prefab, newVector3(pos.x, pos.y, -94f), new Quaternion());
			pom_obj.GetComponent<TWEENER>().multiply_hybnost = roztpyl;
			// Matches spawn_collect_spins except for reward icon 6 and setting spins_max_increase
			// instead of spins_increase.
			pom_obj.GetComponent<SpriteRenderer>().sprite = GAMEENGINE_LINK.shop_item_reward_icon[6];
			pom_obj.transform.localScale *= 2f;
			pom_obj.GetComponent<TWEENER>().speed = 5f;
			//add different singular spin upgrade
			pom_obj.GetComponent<TWEENER>().spins_max_increase = 1;

		}//for
	}

	//TIME Functions
	public static string time_prepocet(float _time) {
		//NE-MINUTE and NE-HOUR
		if(_time >= 60f) {
			//HOURS
			if(_time >= 60f * 60f) {
				//1
				if(Mathf.Ceil(_time / (60f * 60f)) == 1f) {
					// Hours and minutes round up: 3600 gives "1 Hr.", 3601 gives "2 Hrs." and 61
					// gives "2 Min."; only exactly 3600 reaches this singular branch.
					return (Mathf.Ceil(_time / (60f * 60f))) + " Hr.";
				} else {
					return (Mathf.Ceil(_time / (60f * 60f))) + " Hrs.";
				}//else
			}//if
			else {
				//MINUTES
				return (Mathf.Ceil(_time / 60f)) + " Min.";

			}//else
		}//if
		else { //SECONDS
			// Seconds are printed as the raw float, so 12.5 gives "12.5 Sec.".
			return (_time) + " Sec.";
		}//else
	}//time_prepocet

	/// <summary>
	/// Formats minutes:seconds with no hour field, e.g. 125 gives "2:05", 3725 gives "62:05" and 7
	/// gives "0:07".
	/// </summary>
	public static string time_prepocet_budikovy_ale_minuty_max(float _time) {
		//(NE-MINUTE and NE-HOUR) --> pokud se nejedna ani o vteriny tak ukazuju minuty
		if(_time >= 60f) {

			// Adds a leading zero when the seconds part is at most 9; a fractional part is kept,
			// e.g. 75.5 gives "1:15.5".
			if(_time % 60f <= 9f) {
				return Mathf.Floor(_time / 60f) + ":0" + (_time % 60f);
			}//if
			else {
				return Mathf.Floor(_time / 60f) + ":" + (_time % 60f);
			}//else

		}//if
		else { //SECONDS
			if(_time <= 9) {
				return 0 + ":0" + _time;
			} else {
				return 0 + ":" + _time;
			}//else
		}//else
	}//time_prepocet_budikovy_ale_minuty_max
}//class
