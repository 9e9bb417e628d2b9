/*
 * Sizes reel symbols for each world and pays out a slot win one symbol at a time: it places marks,
 * credits money and plays sounds. It also shows interstitial or video ads and opens the bonus
 * screen. claim_reward prepares the win entry at win_index by lighting its line, setting counters,
 * projecting the new total and choosing whether the win is doubled. Each fx_delayed call then
 * consumes one symbol of that entry, and win_index_delayed moves on to the next entry. These
 * methods share the next_winnings lists indexed by win_index and the PlayerPrefs keys "money", "2X
 * WINS COUNTER" and "zvuk_posun". The static ad methods share adv_loading_symbol_timer.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public partial class SLOTS : MonoBehaviour
{
	/// <summary>
	/// Starts every object at a uniform 0.61, so worlds with no branch (2, 4, 8, or values below 1)
	/// keep it; each branch then sets x and y with z fixed at 1. For example, world 30 with item 5
	/// takes the item &gt; 4 case and gets 0.54.
	/// </summary>
	public void scale_item_accordingly_by_world (GameObject obj, int world, int item) {
		obj.transform.localScale = Vector3.one * 0.61f;
		
		
		if (world == 1) {
			if (item >= 6) {
				obj.transform.localScale = new Vector3(0.72f, 0.715f, 1);
			}
			 else {
				obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
			}
			
		}
		else if (world == 5) {
			if (item >= 6) {
				obj.transform.localScale = new Vector3(0.67f, 0.67f, 1);
			}
			 else {
				obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
			}
			
		}
		
		else if (world == 6 || world == 7) {
			obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
		}
		else if (world == 3) {
			// World 3 has three tiers: item 0 gets 0.495, items 1 to 3 get 0.545, and any other
			// item, negatives included, gets 0.58.
			if (item == 0) {
				obj.transform.localScale = new Vector3(0.495f, 0.495f, 1);
			}
			else if (item > 0 && item < 4) {
				obj.transform.localScale = new Vector3(0.545f, 0.545f, 1);
			}
			else {
				obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
			}
		}
		else if (world >= 9) {
			if (world == 13 || world == 22 || world == 24) {
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
				}
			}
			else if (world == 9 || world == 18) {
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
			}
			else if (world == 11) {
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
			}	
			else if (world == 17) {
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.60f, 0.6f, 1);
				}
			}
			else if (world == 21) {
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.495f, 0.495f, 1);
				}
			}
			else if (world == 20) {
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.57f, 0.57f, 1);
				}
			}
			else if (world == 26) {
				obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
			}
			else if (world == 27) {
				if (item < 6) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
				}
			}
			else if (world == 28) {
				if (item < 6) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
				}
			}
			else if (world == 29) {
				if (item < 5) {
					obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
				}
			}
			else if (world == 30) {
				if (item > 4) {
					obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
			}
			else if (world == 31) {
				if (item < 7) {
					obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.62f, 0.62f, 1);
				}
			}
			else if (world == 32) {
				if (item < 7) {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
				}
			}
			else if (world == 33) {
				obj.transform.localScale = new Vector3(0.50f, 0.50f, 1);
			}
			else if (world == 34) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
			}
			else if (world == 35) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.57f, 0.57f, 1);
				}
			}
			else if (world == 36) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.61f, 0.61f, 1);
				}
			}
			else if (world == 37) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
				}
			}
			else if (world == 38) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
				}
			}
			else if (world == 39) {
				obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
			}
			else if (world == 40) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
				}
			}
			else if (world == 41 || world == 42) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.62f, 0.62f, 1);
				}
			}
			else if (world == 43) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.57f, 0.57f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.61f, 0.61f, 1);
				}
			}
			else if (world == 44 || world == 45) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.50f, 0.50f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
				}
			}
			else if (world == 46) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.51f, 0.51f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.50f, 0.50f, 1);
				}
			}
			else if (world == 47) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.58f, 0.58f, 1);
				}
			}
			else if (world == 48) {
				if (item < 5) {
					obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
				}
			}
			else if (world == 49) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.55f, 0.55f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
				}
			}
			else if (world == 50) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.61f, 0.61f, 1);
				}
			}
			else if (world == 51 || world == 52 || world == 53) {
				obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
			}
			else if (world == 54 || world == 55) {
				if (item <= 5) {
					obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.6f, 0.6f, 1);
				}
			}
			else if (world == 56 || world == 57 || world == 58) {
				if (item < 5) {
					obj.transform.localScale = new Vector3(0.56f, 0.56f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.6f, 0.6f, 1);
				}
			}
			else if (world == 59) {
				// In worlds 59 and 60, only item 4 gets unequal x and y; items on both sides of it
				// share one scale.
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
				}
				else if (item == 4) {
					obj.transform.localScale = new Vector3(0.49f, 0.51f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.54f, 0.54f, 1);
				}
			}
			else if (world == 60) {
				if (item < 4) {
					obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
				}
				else if (item == 4) {
					obj.transform.localScale = new Vector3(0.46f, 0.48f, 1);
				}
				else {
					obj.transform.localScale = new Vector3(0.53f, 0.53f, 1);
				}
			}

			else if (item <= 3) {
				obj.transform.localScale = new Vector3(0.52f, 0.52f, 1);
			}
			else if (item > 3) {
				obj.transform.localScale = new Vector3(0.63f, 0.63f, 1);
			}
			
		}
	}
	
	
	/// <summary>
	/// Must run for an entry before its fx_delayed calls, because it resets win_fx_microdelay_index
	/// and sets double_win_triggered, which fx_delayed reads.
	/// </summary>
	public void claim_reward () {
		
		// Codes below 20 are line wins; their indicator under lines_info_all is named code + 1, so
		// code 0 lights child "1". It is only lit when 5 reels are in use.
		if (next_winnings[win_index] < 20) {
			if (SPIN_STRATEGY_REELS.current_reels_used == 5) {
			GameObject.Find("lines_info_all").transform.Find(""+(1+next_winnings[win_index])).GetComponent<SpriteRenderer>().enabled = true;
		}
		}
		else if (next_winnings[win_index] < 25) { // vertikalne riadky
			if (next_winnings[win_index] == 20) {
				ALL.FX_MANAGER_LINK.line1_lightup_fx = true;
			}
			if (next_winnings[win_index] == 21) {
				ALL.FX_MANAGER_LINK.line2_lightup_fx = true;
			}
			if (next_winnings[win_index] == 22) {
				ALL.FX_MANAGER_LINK.line3_lightup_fx = true;
			}
			if (next_winnings[win_index] == 23) {
				ALL.FX_MANAGER_LINK.line4_lightup_fx = true;
			}
			if (next_winnings[win_index] == 24) {
				ALL.FX_MANAGER_LINK.line5_lightup_fx = true;
			}
			
			ALL.FX_MANAGER_LINK.vertical_line_fx = true;
			ALL.FX_MANAGER_LINK.vertical_line_cislo_linie = next_winnings[win_index] - 20;
		}
		win_fx_microdelay_index = 0;
		// Each fx_delayed call pays one symbol, so the counter is set to the symbol count of this
		// win.
		DE_fx_delayed_counter = next_winnings_items_list[win_index].Count;
		DE_fx_delayed_timer = 1;
		// Reads the current total from the second space-separated word of txt_total_win. If that
		// word is 150 and this win is 40, the projected total is 190. Text with no space, or a
		// second word that is not an integer, makes int.Parse or the index throw.
		post_refresh_total_win_hodnota = next_winnings_money[win_index] + int.Parse(GameObject.Find("txt_total_win").GetComponent<TextMesh>().text.Split(' ')[1]);
		// Doubling applies when a 2X counter is stored and the total is positive: this line's win
		// is added twice. The same flag later doubles each coin payment of the line in
		// fx_delayed, so coins and total stay consistent.
		if (PlayerPrefs.GetInt("2X WINS COUNTER") > 0 && post_refresh_total_win_hodnota > 0) {
			post_refresh_total_win_hodnota += next_winnings_money[win_index];
			double_win_triggered = true;
		}
		else {
			double_win_triggered = false;
		}
		post_refresh_total_win_timer = 200;
		// Sets the wait before the next entry; collector mode replaces it with 3000.
		DE_win_index_delayed_timer = DE_win_index_delayed_max;
		
		if (SPIN_STRATEGY_REELS.collector_mod_hry == true) {
			DE_win_index_delayed_timer = 3000;
		}
		
		// After a jackpot, the money display is refreshed once and the flag is cleared.
		if (recently_jackpot) {
			recently_jackpot = false;
			refresh_money ();
		}
		
	}
	
	public void win_index_delayed () {
		win_index+=1;
	}
	public void fx_delayed () {
		// Splits the win evenly across its symbols, and the first symbol also takes the remainder.
		// For example, 10 over 3 symbols pays 4, 3, 3, which adds back to 10.
		int win_money = next_winnings_money[win_index] / next_winnings_items_list[win_index].Count;
		if (next_winnings_money[win_index] % next_winnings_items_list[win_index].Count != 0 && win_fx_microdelay_index == 0) 
			{
				win_money += next_winnings_money[win_index] % next_winnings_items_list[win_index].Count;
			}
		
		if (next_winnings[win_index] < 20) {
			
			// The vertical offset of the mark depends on ZARAZKOVANIE: -0.15 normally, -0.07
			// otherwise.
			if (!ZARAZKOVANIE) {
				ALL.pom_float4 = -0.15f;
			}
			else {
				ALL.pom_float4 = -0.07f; // zarazkove
            }
			// The start position comes from the symbol's column times 2.305 and its row times
			// 2.27. The next lines reparent the mark under SLOT_MACHINE, then replace local x with
			// the reel position from get_x_from_column(column + 1) minus 0.02 and raise y by 0.1.
			pom_obj = (GameObject)Instantiate(mark_prefab, new Vector3(-4.97999954f + next_winnings_items_list[win_index][win_fx_microdelay_index]*2.305f, -2f+ALL.pom_float4+next_winnings_items_list_rows2[win_index][win_fx_microdelay_index]*2.27f, 0.5f), new Quaternion());
			pom_obj.transform.parent = GameObject.Find("SLOT_MACHINE").transform;
			pom_obj.transform.localPosition = ALL.newVector3 (-0.02f+SPIN_STRATEGY_REELS.get_x_from_column(next_winnings_items_list[win_index][win_fx_microdelay_index]+1),pom_obj.transform.localPosition.y + 0.1f,pom_obj.transform.localPosition.z);
			// Gives the mark the colour of the line indicator, so marks match their line.
			pom_obj.GetComponent<SpriteRenderer>().color = GameObject.Find("lines_info_all").transform.Find(""+(1+next_winnings[win_index])).GetComponent<SpriteRenderer>().color;
		
		}		
		// Advances only after the current symbol has been used for placement and remainder, and
		// before the completion test below.
		win_fx_microdelay_index += 1;
		
		if (double_win_triggered) {
			win_money *= 2;
		}
		// Money is saved per symbol, so an interrupted payout keeps the part already credited.
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + win_money);
		refresh_money ();
		// Rotates among four reward sounds. For example, win_index 2 with zvuk_posun 5 gives 7 % 4
		// = 3, which plays the defend sound.
		if ((win_index + PlayerPrefs.GetInt("zvuk_posun")) % 4 == 0) {
			Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_reward_event = true;
		}
		else if ((win_index + PlayerPrefs.GetInt("zvuk_posun")) % 4 == 1) {
			Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_reward_dia = true;
		}
		else if ((win_index + PlayerPrefs.GetInt("zvuk_posun")) % 4 == 2) {
			Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_reward_money = true;
		}
		else if ((win_index + PlayerPrefs.GetInt("zvuk_posun")) % 4 == 3) {
			Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_reward_defend = true;
		}
		
		if (win_fx_microdelay_index == next_winnings_items_list[win_index].Count) {
			// After a win's last symbol, the rotation shifts by 1 or 2 (the integer Random.Range
			// excludes its maximum), so consecutive wins vary their sound order.
			PlayerPrefs.SetInt("zvuk_posun", PlayerPrefs.GetInt("zvuk_posun") + UnityEngine.Random.Range(1,3));
		}
		
		
	}
	
	
	
	/// <summary>
	/// Closes the side line info, then removes every object tagged "mark" with DestroyImmediate.
	/// Destroying immediately means a later tag search in the same frame no longer finds them.
	/// </summary>
	public void destroy_reward () {
		close_lines_info_bocne ();
		GameObject[] vsetky_zrotovane = GameObject.FindGameObjectsWithTag("mark");
	  	foreach (GameObject vymazat_winnings in vsetky_zrotovane) {
	       DestroyImmediate(vymazat_winnings);
	  	}
	}
	
	/// <summary>
	/// Passes ADMOB_KOD for both request arguments and sets the loading-symbol timer to 600.
	/// </summary>
	public static void Priprav_inter_reklamu () {
			Prime31.AdMob.requestInterstital(ALL.SLOTS_LINK.ADMOB_KOD, ALL.SLOTS_LINK.ADMOB_KOD);
			adv_loading_symbol_timer = 600;
	}
	
	/// <summary>
	/// Returns true if either AdMob or Unity Ads is ready, even though the short path shows only
	/// AdMob. If neither is ready, it starts an AdMob request unless priprav_reklamu is false.
	/// </summary>
	public static bool je_inter_reklama_ready (bool priprav_reklamu = true) {
		if (Prime31.AdMob.isInterstitalReady() || Advertisement.IsReady()) {
			return true;
		}
		else {
			if (priprav_reklamu) {
				Priprav_inter_reklamu();
			}
			return false;
		}
		
	}
	
	public static void Zobraz_inter_reklamu (bool big_adv_priorita = false) {
		
		// Random.Range(0,100) yields 0 to 99, so a priority request takes the long path 30 times
		// in 100.
		if (big_adv_priorita && Random.Range(0,100) < 30) {
			Zobraz_inter_reklamu_DLHU();
		}
		else {
			Zobraz_inter_reklamu_KRATKU();
		}
		
	}
	public static void Zobraz_inter_reklamu_KRATKU () {
		
			
			// Both branches end in Priprav_inter_reklamu, which sets the timer to 600. The 1
			// assigned in the else branch is therefore replaced.
			if (Prime31.AdMob.isInterstitalReady()) {
			Prime31.AdMob.displayInterstital();
			Priprav_inter_reklamu();
			}
			else {
			adv_loading_symbol_timer = 1;
			Priprav_inter_reklamu();
		}
        
	}
	
	public static void Zobraz_inter_reklamu_DLHU () {
		// A stored purchase flag of 1 routes long requests to the short AdMob path.
		if (PlayerPrefs.GetInt("player has previously purchased") == 1) {
			Zobraz_inter_reklamu_KRATKU();
			return;
		}
		
		// pom_int6 and pom_int7 are shared scratch fields on ALL, used here as per-provider
		// availability flags.
		ALL.pom_int6 = 0;
		if (Advertisement.IsReady()) { // ak UnityAds nie su ready tam 0
			ALL.pom_int6 = 1;
		}
		ALL.pom_int7 = 0; // dame 0
			
			if (ALL.pom_int6 == 1 && ALL.pom_int7 == 1) { 
				if (Random.Range(0,100) < 50) {
					ShowOptions options = new ShowOptions ();
					Advertisement.Show("rewardedVideo", options);
					adv_loading_symbol_timer = 1;
					}
					else {
					AdColony.ShowVideoAd (ALL.SLOTS_LINK.ADCOLONY_ZONE_ID);		
					adv_loading_symbol_timer = 1;		
				}
				}
				else if (ALL.pom_int6 == 1 && ALL.pom_int7 == 0) {
					ShowOptions options = new ShowOptions ();
					Advertisement.Show("rewardedVideo", options);
					adv_loading_symbol_timer = 1;
				}
				else if (ALL.pom_int6 == 0 && ALL.pom_int7 == 1) {
					AdColony.ShowVideoAd (ALL.SLOTS_LINK.ADCOLONY_ZONE_ID);		
					adv_loading_symbol_timer = 1;	
				}
				else {
					Prime31.AdMob.displayInterstital();
					adv_loading_symbol_timer = 1;
					Prime31.AdMob.requestInterstital(ALL.SLOTS_LINK.ADMOB_KOD, ALL.SLOTS_LINK.ADMOB_KOD);
			}

	}
	
	/// <summary>
	/// Plays the "rewardedVideo" placement with no readiness check.
	/// </summary>
	public static void test_unityadsreklamy () {
		ShowOptions options = new ShowOptions ();
		Advertisement.Show("rewardedVideo", options);
	}
	
	
	public void check_bonus_and_open_if_new () {
		// Acts only on the title screen, with the paytable, options, purchase and bonus screens
		// all at state 0.
		if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled == true && GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0 && GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state == 0) {
			// All three checkers tick before any ready_to_action is read, so each flag is current.
			GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().tick();
			GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().tick();
			GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().tick();
			if (GameObject.Find("daily_bonus_window").GetComponent<DateTime_CHECKER>().ready_to_action || GameObject.Find("level_up").GetComponent<DateTime_CHECKER>().ready_to_action || GameObject.Find("hourly_bonus").GetComponent<DateTime_CHECKER>().ready_to_action) {
				// The bonus screen opens only after more than 30 spins. The button cooldown of 50
				// is set first.
				if (PlayerPrefs.GetInt("spin_counter") > 30) {
					Button.min_time_to_press_any_button_again = 50;
					Button.open_bonus_screen ();
				}
			}
		}
	}
	
	
}
