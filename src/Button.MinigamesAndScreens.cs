/*
 * Holds the button handlers of a Unity slot game: entering minigames, leaving the game screen for
 * the lobby, chained hint popups, the quest, bonus and purchase screens, the options toggles and
 * the spin button. State is shared through static fields on SLOTS and ALL and through PlayerPrefs
 * keys. Scene objects are looked up by name on every call with GameObject.Find, so renaming one in
 * the scene breaks these lookups. Each minigame starter creates a prefab under game_screen and
 * ticks quest counters. The hint methods keep retrying through Invoke while any object tagged
 * napoveda exists.
 */
using UnityEngine;
using Soomla.Store;
using AndroidVibrationPlugin;
using System;
public partial class Button : MonoBehaviour
{
	/// <summary>
	/// Picks the minigame by comparing, by reference, the sprite now shown on
	/// button_mini_game_enter with each enter icon held by SLOTS_LINK. The matching FREE_MINIGAME_*
	/// counter is lowered by one and that game starts. If no icon matches, nothing starts, but
	/// refresh_show_minigames still runs. While reels spin, no minigame starts and only
	/// tick_vibration is cleared.
	/// </summary>
	public void enter_current_minigame()
	{
		// Runs before the spinning check, so a press during a spin still ends autospin.
		Button.stop_autospin_if_active ();
		if(!SLOTS.spinning_in_progress)
		{
			if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_CARDS)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_CARDS",PlayerPrefs.GetInt("FREE_MINIGAME_CARDS")-1);
				Button.START_MINIGAME_CARDS();
			}
			else if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_SHELL)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_SHELL",PlayerPrefs.GetInt("FREE_MINIGAME_SHELL")-1);
				Button.START_MINIGAME_SHELL();
			}
			else if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_WHEEL)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_WHEEL",PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL")-1);
				Button.START_MINIGAME_WHEEL();
			}
			else if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_TREASURE)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_TREASURE",PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE")-1);
				Button.START_MINIGAME_TREASURE();
			}
			else if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_DICE)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_DICE",PlayerPrefs.GetInt("FREE_MINIGAME_DICE")-1);
				Button.START_MINIGAME_DICE();
			}
			else if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_COIN)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_COIN",PlayerPrefs.GetInt("FREE_MINIGAME_COIN")-1);
				Button.START_MINIGAME_COIN();
			}
			else if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_ROLL)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_ROLL",PlayerPrefs.GetInt("FREE_MINIGAME_ROLL")-1);
				Button.START_MINIGAME_ROLL();
			}
			else if(GameObject.Find("button_mini_game_enter").GetComponent<SpriteRenderer>().sprite==ALL.SLOTS_LINK.minigame_icon_enter_MANY_CHESTS)
			{
				PlayerPrefs.SetInt("FREE_MINIGAME_MANY_CHESTS",PlayerPrefs.GetInt("FREE_MINIGAME_MANY_CHESTS")-1);
				Button.START_MINIGAME_MANY_CHESTS();
			}
			// Runs after whichever branch was taken, so the enter button reflects the lowered
			// counter.
			ALL.SLOTS_LINK.refresh_show_minigames();
		}
		else
			SLOTS.tick_vibration = false;
	}
	/// <summary>
	/// Shrinks all nine ACTION_* popups by setting their scale_by_state state to 0 and
	/// hide_faster_and_faster, and asks for the blur to be turned off.
	/// </summary>
	public static void HIDE_OTHER_ACTIONS()
	{
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		GameObject.Find ("ACTION_500").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_500").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_XP_BOOST").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_XP_BOOST").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_HYPER_SPINS").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_HYPER_SPINS").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_2X_LUCK").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_2X_LUCK").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_LEVELUP").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_LEVELUP").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_2X_WINS").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_2X_WINS").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_FREE_SPINS").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_FREE_SPINS").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
		GameObject.Find ("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state> ().state = 0;
		GameObject.Find ("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
	}
	/// <summary>
	/// Does one of two things, chosen by whether the title screen's collider is enabled. On the
	/// title screen it drives the exit prompt. Otherwise it abandons the running spin or reward and
	/// returns from the game screen to the lobby.
	/// </summary>
	public static void top_right_button_return_back()
	{
		if(GameObject.Find ("tittle_screen").GetComponent<BoxCollider>().enabled)
		{
			// The first press, with the countdown at 0, opens the exit window and sets the
			// countdown to 120. A press while it is still nonzero drops it to 1 instead.
			if(SLOTS.exit_countdown==0)
			{
				ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
				SLOTS.exit_countdown = 120;
				GameObject.Find ("exit_okno").transform.position=new Vector3(0,0.35f,0.66f+0.06f);
				GameObject.Find ("exit_okno").GetComponent<scale_by_state>().state = 1;
			}
			else
			{
				SLOTS.exit_countdown =1;
			}
		}
		else
		{
			// These flags are cleared before autospin is stopped, so a spin or reward in progress
			// is dropped rather than finished.
			SLOTS.resolve_rewards = false;

			SLOTS.spinning_in_progress = false;
			SLOTS.rewarding_in_progress = false;
			Button.stop_autospin_if_active ();

			// Lobby buttons and the title screen are enabled while the game screen's buttons are
			// disabled, so taps cannot reach the hidden game screen.
			setAllButtonsInMainHangarActive (GameObject.Find ("button_home_posuvnik"), true);
			setAllButtonsInMainHangarActive (GameObject.Find ("game_screen"),false);
			setAllButtonsInMainHangarActive(GameObject.Find ("tittle_screen"),true);
			GameObject.Find ("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER>().enabled = true;
            // The world scroller is clamped by pos_restraint before its visuals are refreshed.
            GameObject.Find("POSUV_SVETOV").GetComponent<pos_restraint>().tick();
			GameObject.Find ("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER>().refresh_slot_worlds_visual();
			GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<WOF_HOURLY>().enabled = true;
			GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().enabled = true;
			GameObject.Find ("txt_wheel_of_fortune_timer").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY> ().enabled = true;
			// When the hourly wheel is ready, a flash plays and at most one hint is made. The hint
			// key moves 0 → 1 → 2. Trace: on the first ready return the key is 0, so the wheel
			// hint is skipped (the extra hint still shows if money is below 10), then the key
			// becomes 1. On a later return with spin_counter 50, inside 21..149, the wheel hint
			// shows and the key becomes 2, so it never shows again.
			if(GameObject.Find("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().ready_to_action)
			{
				ALL.FX_MANAGER_LINK.ziara_zospodu_kratka = true;
				if(PlayerPrefs.GetInt("napoveda_wheel_of_fortune")==1 && PlayerPrefs.GetInt("spin_counter")<150 && PlayerPrefs.GetInt("spin_counter")>20)
				{
					Instantiate(ALL.SLOTS_LINK.napoveda_wheel_of_fortune);
					PlayerPrefs.SetInt("napoveda_wheel_of_fortune",2);
				}
				else if(PlayerPrefs.GetInt("money")<10)
				{
					Instantiate(ALL.SLOTS_LINK.napoveda_extra);
				}
				// This check comes after the one above, so the wheel hint cannot appear on the
				// same return that sets the key to 1.
				if(PlayerPrefs.GetInt("napoveda_wheel_of_fortune")==0)
				{
					PlayerPrefs.SetInt("napoveda_wheel_of_fortune",1);
				}
			}
			// Set on every return to the lobby, marking the lobby worlds hint as done.
			PlayerPrefs.SetInt("napoveda_worlds_in_lobby",1);
			if(GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER>().ready_to_action)
			{
				DAILY_BONUS_SCRIPT.open_daily_window();
			}
		}
	}
	/// <summary>
	/// Shows the extra hint once: its PlayerPrefs key goes from 0 to 1 when the prefab is made.
	/// While any napoveda-tagged object exists, it calls itself again every 0.01 s. Invoke names
	/// the method as a string, so renaming the method stops the retry.
	/// </summary>
	public void napoveda_cyklo1()
	{
		if(PlayerPrefs.GetInt("napoveda_extra")==0)
		{
			if(GameObject.FindGameObjectWithTag("napoveda")==null)
			{
                Instantiate(ALL.SLOTS_LINK.napoveda_extra);
				PlayerPrefs.SetInt("napoveda_extra",1);
			}
			else
				Invoke("napoveda_cyklo1",0.01f);
		}
	}
	/// <summary>
	/// Same wait-and-retry pattern as the extra hint, for the hourly hint and its own key.
	/// </summary>
	public void napoveda_cyklo2()
	{
		if(PlayerPrefs.GetInt("napoveda_hourly")==0)
		{
			if(GameObject.FindGameObjectWithTag("napoveda")==null)
			{
                Instantiate(ALL.SLOTS_LINK.napoveda_hourly);
				PlayerPrefs.SetInt("napoveda_hourly",1);
			}
			else
				Invoke("napoveda_cyklo2",0.01f);
		}
	}
	/// <summary>
	/// Same wait-and-retry pattern, for the quests hint.
	/// </summary>
	public void napoveda_cyklo3()
	{
		if(PlayerPrefs.GetInt("napoveda_quests")==0)
		{
			if(GameObject.FindGameObjectWithTag("napoveda")==null)
			{
                Instantiate(ALL.SLOTS_LINK.napoveda_quests);
				PlayerPrefs.SetInt("napoveda_quests",1);
			}
			else
				Invoke("napoveda_cyklo3",0.01f);
		}
	}
	/// <summary>
	/// Unlike the other hint steps, no hint prefab is made. The key is set first, then default
	/// quests are given if the player has none, then the quest screen opens.
	/// </summary>
	public void napoveda_cyklo4()
	{
		if(PlayerPrefs.GetInt("napoveda_opened_quests")==0)
		{
			if(GameObject.FindGameObjectWithTag("napoveda")==null)
			{
				PlayerPrefs.SetInt("napoveda_opened_quests",1);
				// A new player's first look at the quests: the three first quests are given here.
				if (ALL.QUESTS_MANAGER_LINK.player_current_quests.Count == 0)
					QUESTS_MANAGER.first_default_quests();
				open_quest_screen();
			}
			else
				Invoke("napoveda_cyklo4",0.01f);
		}
	}
	public void napoveda_cyklo5()
	{
		if(PlayerPrefs.GetInt("napoveda_start_game")==0)
		{
			// Also waits until the quest screen is shut (state 0), so the start-game hint cannot
			// cover the quest screen opened by the step above.
			if(GameObject.FindGameObjectWithTag("napoveda")==null && GameObject.Find("quests_screen").GetComponent<scale_by_state>().state==0)
			{
				Instantiate(ALL.SLOTS_LINK.napoveda_start_game);
				PlayerPrefs.SetInt("napoveda_start_game",1);
			}
			else
				Invoke("napoveda_cyklo5",0.01f);
		}
	}
	/// <summary>
	/// Starts all five hint steps at once. Each one whose key is already set returns at once. When
	/// a hint prefab carries the napoveda tag, the later steps keep polling until it is gone, so
	/// the hints come up one after another instead of stacked.
	/// </summary>
	public void delayed_open_quest_screen()
	{

		napoveda_cyklo1 ();
		napoveda_cyklo2 ();
		napoveda_cyklo3 ();
		napoveda_cyklo4 ();
		napoveda_cyklo5 ();

	}
    /// <summary>
    /// Opens the quest screen at z -27 with blur, and keeps the bonus screen from moving away while
    /// the quest screen is shown. Then it has QUESTS_MANAGER lay out the quest window.
    /// </summary>
    public void open_quest_screen()
    {
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		GameObject.Find("quests_screen").transform.position = new Vector3(0, 0, -27);
		GameObject.Find("quests_screen").GetComponent<scale_by_state>().state = 1;


		GameObject.Find("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = false;
		ALL.QUESTS_MANAGER_LINK.prepare_quests_window_visual_look_openup();
    }
    /// <summary>
    /// Undoes open_quest_screen and sets QUESTS_MANAGER.fx_timeout to 30.
    /// </summary>
    public static void close_quest_screen()
    {
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        GameObject.Find("quests_screen").transform.position = new Vector3(0, 0, -27);
		GameObject.Find("quests_screen").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;

		QUESTS_MANAGER.fx_timeout = 30;

    }
    /// <summary>
    /// Fills the three bonus timers from their DateTime_CHECKER components, colours each, then
    /// opens the bonus screen at z -20 with blur.
    /// </summary>
    public static void open_bonus_screen()
    {

        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
        GameObject.Find("txt_dr").GetComponent<TextMesh>().text = GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
        GameObject.Find("txt_dl").GetComponent<TextMesh>().text = GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
        GameObject.Find("txt_h").GetComponent<TextMesh>().text = GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().time_till_next_in_string();

        // Only the exact text "Ready" counts as ready. Ready gives (green + black) / 2 = (0, 0.5,
        // 0, 1), a dark green. Otherwise (yellow + red + 2·black) / 4 with Unity's yellow (1,
        // 0.92, 0.016, 1) gives about (0.5, 0.23, 0.004, 1), a dark orange.
        if (GameObject.Find("txt_dr").GetComponent<TextMesh>().text == "Ready")
        {
            GameObject.Find("txt_dr").GetComponent<TextMesh>().color = (Color.green + Color.black) / 2;
        }
        else
        {
            GameObject.Find("txt_dr").GetComponent<TextMesh>().color = (Color.yellow + Color.red + Color.black * 2) / 4;
        }
        if (GameObject.Find("txt_dl").GetComponent<TextMesh>().text == "Ready")
        {
            GameObject.Find("txt_dl").GetComponent<TextMesh>().color = (Color.green + Color.black) / 2;
        }
        else
        {
            GameObject.Find("txt_dl").GetComponent<TextMesh>().color = (Color.yellow + Color.red + Color.black * 2) / 4;
        }

        if (GameObject.Find("txt_h").GetComponent<TextMesh>().text == "Ready")
        {
            GameObject.Find("txt_h").GetComponent<TextMesh>().color =(Color.green + Color.black)/2;
        }
        else
        {
            GameObject.Find("txt_h").GetComponent<TextMesh>().color =(Color.yellow + Color.red+Color.black*2)/4;
        }


		GameObject.Find ("bonus_screen").transform.position = new Vector3 (0, 0, -20);
		GameObject.Find ("bonus_screen").GetComponent<scale_by_state>().state = 1;

		GameObject.Find ("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = false;
    }
    /// <summary>
    /// The autospin panels and the spin_options slider are always hidden. The counter reset,
    /// spin-button sprite swap and minigame refresh happen only when autospin had spins left, so
    /// calling this when idle just hides the panels.
    /// </summary>
    public static void stop_autospin_if_active()
    {
        setAllButtonsInMainHangarActive("auto_spin_bg1", false);
        setAllButtonsInMainHangarActive("auto_spin_bg2", false);
        GameObject.Find("spin_options").GetComponent<goTo2>().state = 0;
        if (SLOTS.auto_spin_TODO > 0)
        {
            SLOTS.auto_spin_TODO = 0;
            GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<SLOTS>().start_spin_btn;
            ALL.SLOTS_LINK.refresh_show_minigames();
        }

    }
    public static void START_RANDOM_MINIGAME()
    {
        // A risk level of 1000 is stored before any minigame object is created.
        PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", 1000);
        // Random.Range on ints excludes the upper bound. With the counter at 0 the roll is 0..5,
        // so DICE and TREASURE cannot come up. At 2 it is 0..7 and every case can come up; only the
        // unlock-minigame offer raises it, and no further once it is 2.
        ALL.pom_int5 = 6 + PlayerPrefs.GetInt("SECRET MINIGAME COUNTER");
        ALL.pom_int6 = UnityEngine.Random.Range(0, ALL.pom_int5);
        switch (ALL.pom_int6)
        {
            case 0: Button.START_MINIGAME_SHELL();
                break;
            case 1: Button.START_MINIGAME_CARDS();
                break;
            case 2: Button.START_MINIGAME_WHEEL();
                break;
            case 3: Button.START_MINIGAME_MANY_CHESTS();
                break;
            case 4: Button.START_MINIGAME_ROLL();
                break;
            case 5: Button.START_MINIGAME_COIN();
                break;
            case 6: Button.START_MINIGAME_DICE();
                break;
            case 7: Button.START_MINIGAME_TREASURE();
                break;
        }
    }
	/// <summary>
	/// Each START_MINIGAME_* follows this pattern. The prefab is cloned into the shared ALL.pom_obj
	/// and renamed, which drops the "(Clone)" suffix Unity adds. It is put under game_screen. Then
	/// quest index 4, ticked by every minigame, and one game-specific index are raised by 1.
	/// TREASURE, MANY_CHESTS and ROLL all tick index 8.
	/// </summary>
	public static void START_MINIGAME_CARDS()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.CARD_GAME);
		ALL.pom_obj.name="CARDS_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform; 
		QUESTS_MANAGER.tick_quest_index (7,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	public static void START_MINIGAME_WHEEL()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.WHEEL_OF_FORTUNE_GAME);
		ALL.pom_obj.name="WHEEL_OF_FORTUNE_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform; 
		QUESTS_MANAGER.tick_quest_index (12,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	public static void START_MINIGAME_SHELL()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.SHELL_GAME);
		ALL.pom_obj.name="SHELL_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform;
		QUESTS_MANAGER.tick_quest_index (11,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	public static void START_MINIGAME_TREASURE()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.TREASURE_GAME);
		ALL.pom_obj.name="TREASURE_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform; 
		QUESTS_MANAGER.tick_quest_index (8,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	public static void START_MINIGAME_DICE()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.DICE_GAME);
		ALL.pom_obj.name="DICE_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform; 
		QUESTS_MANAGER.tick_quest_index (10,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	public static void START_MINIGAME_COIN()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.COIN_GAME);
		ALL.pom_obj.name="COIN_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform; 
		QUESTS_MANAGER.tick_quest_index (9,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	public static void START_MINIGAME_MANY_CHESTS()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.MANY_CHESTS_GAME);
		ALL.pom_obj.name="MANY_CHESTS_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform; 
		QUESTS_MANAGER.tick_quest_index (8,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	public static void START_MINIGAME_ROLL()
	{
		ALL.pom_obj=Instantiate(ALL.SLOTS_LINK.ROLL_GAME);
		ALL.pom_obj.name="ROLL_GAME";
		ALL.pom_obj.transform.parent =  GameObject.Find("game_screen").transform; 

		QUESTS_MANAGER.tick_quest_index (8,1);
		QUESTS_MANAGER.tick_quest_index (4,1);
	}
	/// <summary>
	/// Closes the purchase screen at once. It shrinks the screen and lets it move away, and
	/// disables its button scripts and colliders so nothing on it can be tapped while it animates
	/// out.
	/// </summary>
	public static void BRUTAL_CLOSE_PURCHASE()
	{
		GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state=0;
		GameObject.Find("purchase_screen").GetComponent<scale_by_state>().move_away_when_too_small=true;
		setAllButtonScriptsActive ("purchase_screen", false);
		setAllCollidersActive ("purchase_screen", false);
	}
    /// <summary>
    /// Sets the start-spin button's scale_by_state state to 0.
    /// </summary>
    public void button_start_spin_state_zero()
    {
        GameObject.Find("button_start_spin").GetComponent<scale_by_state>().state = 0;
    }

	/// <summary>
	/// Writes the price of the store pack with this product id into tm, after prefix. The market's
	/// price-and-currency string is used when it is present. Otherwise the raw Price is formatted
	/// with "F" in invariant culture, so 0.99 gives "0.99" and 2 gives "2.00". The pack's
	/// PurchaseType must be PurchaseWithMarket, or the cast throws.
	/// </summary>
	public void zisti_cenu_purchase_produktu(string id,TextMesh tm, string prefix="")
	{
		VirtualCurrencyPack vcp = PaymentsScript.Instance.GetVirtualCurrencyPackByProductId(id);
		
		
		string pom=string.Empty;
		if(string.IsNullOrEmpty(((PurchaseWithMarket)vcp.PurchaseType).MarketItem.MarketPriceAndCurrency))	
		{
			pom = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.Price.ToString("F",System.Globalization.CultureInfo.InvariantCulture);
		}
		else
		{
			pom = ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.MarketPriceAndCurrency;
		}
		
		tm.text = prefix+pom;		

	}

	/// <summary>
	/// Plays the falling-coins effect and restarts a 0.75 s timer. Because the pending call is
	/// cancelled first, repeated presses hide the daily bonus window only once, 0.75 s after the
	/// last press.
	/// </summary>
	public void delayed_daily_bonus_hide()
	{
		ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
		CancelInvoke ("delayed_daily_bonus_hide2");
		Invoke ("delayed_daily_bonus_hide2", 0.75f);
	}

	/// <summary>
	/// Slides the daily bonus window back with goTo2 state 0 and turns the blur off.
	/// </summary>
	public void delayed_daily_bonus_hide2()
	{
		GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state = 0;
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
	}

    /// <summary>
    /// Turns off the colliders of the five rating stars and of antibutton, so the rating window
    /// takes no more taps.
    /// </summary>
    public static void disable_star_rate_buttons()
    {
       GameObject.Find ("star1").GetComponent<BoxCollider>().enabled = false;
       GameObject.Find ("star2").GetComponent<BoxCollider>().enabled = false;
       GameObject.Find ("star3").GetComponent<BoxCollider>().enabled = false;
       GameObject.Find ("star4").GetComponent<BoxCollider>().enabled = false;
       GameObject.Find ("star5").GetComponent<BoxCollider>().enabled = false;
       GameObject.Find ("antibutton").GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Sends the rating window away at speed 40 with the blur off. Its default look is restored 1.5
    /// s later through delayed_rate_game_up2.
    /// </summary>
    public void delayed_rate_game_up()
    {
        GameObject.Find("rate_game_window").GetComponent<goTo2>().speed = 40;
        GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 0;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        CancelInvoke("delayed_rate_game_up");
        Invoke("delayed_rate_game_up2", 1.5f);
    }
    public void delayed_rate_game_up2()
    {
        RATE_GAME_SCRIPT.set_default_visual();
    }

    /// <summary>
    /// Applies the stored options. Sounds and music set to 0 disable the matching AudioSource, and
    /// any other value enables it. When notifications is 1, zrus_notifikacie is called on the
    /// NOTIFICATION_MANAGER. Then the toggle visuals are redrawn.
    /// </summary>
    public static void refresh_options()
    {

        if (PlayerPrefs.GetInt("sounds") == 0)
        {
            Camera.main.GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            Camera.main.GetComponent<AudioSource>().enabled = true;
        }
        if (PlayerPrefs.GetInt("music") == 0)
        {
            GameObject.Find("music").GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            GameObject.Find("music").GetComponent<AudioSource>().enabled = true;
        }
        if (PlayerPrefs.GetInt("notifications") == 1)
        {
            Camera.main.GetComponent<NOTIFICATION_MANAGER>().zrus_notifikacie();
        }
		
        refresh_options_visual();
    }
    /// <summary>
    /// The B2 child marks each toggle. For sounds and music it shows when the option is 0; for
    /// vibration and notifications it shows when the option is nonzero.
    /// </summary>
    public static void refresh_options_visual()
    {
        if (PlayerPrefs.GetInt("sounds") == 0)
		{
            GameObject.Find("button_sounds_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
		}
        else
		{
            GameObject.Find("button_sounds_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
		}
        if (PlayerPrefs.GetInt("music") == 0)
		{
            GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
		}
        else
		{
            GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
		}
        if (PlayerPrefs.GetInt("vibration") == 0)
		{
            GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
		}
        else
		{
            GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
		}
        if (PlayerPrefs.GetInt("notifications") == 0)
		{
            GameObject.Find("button_notifications").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
		}
        else
		{
            GameObject.Find("button_notifications").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
		}
    }

	/// <summary>
	/// Handles a spin press. In fast mode, both press flags are set on every press. When idle, a
	/// new spin starts through total_start_spin2. During a manual spin, the first press sets
	/// spin_pressed_while_spinning, and a second press finds it set and also sets
	/// spin_pressed_while_spinning2. During autospin, no flag changes here outside fast mode.
	/// Action bonuses refresh in every case.
	/// </summary>
	public static void total_start_spin()
	{
		if (SLOTS.fast_mode) 
		{
			Camera.main.GetComponent<SLOTS> ().spin_pressed_while_spinning2 = true;
			Camera.main.GetComponent<SLOTS> ().spin_pressed_while_spinning = true;
		}

		if(!SLOTS.spinning_in_progress)
		{
            // Cleared only on this path, just before a new spin begins.
            SLOTS.SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI = false;
			total_start_spin2();
		}
		else if(SLOTS.auto_spin_TODO==0)
		{
			if(Camera.main.GetComponent<SLOTS>().spin_pressed_while_spinning)
			{
				Camera.main.GetComponent<SLOTS>().spin_pressed_while_spinning2 = true;
			}
			Camera.main.GetComponent<SLOTS>().spin_pressed_while_spinning = true;

		}
		SLOTS.refresh_action_bonuses ();

	}
}
