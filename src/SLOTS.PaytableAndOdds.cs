/*
 * Runs a four-page paytable screen and a few odds helpers for the slot game, as part of the SLOTS
 * component. Each page opener finds scene objects by name, sets the shared background sprite and
 * stores its number in current_paytable_page_opened, so next, previous and reload can step between
 * pages 1 to 4. Page one builds the win-table text from the paytable array of the strategy that
 * matches the current reel count and mode. It fills the symbol slots from item_sprites by the
 * saved world. The chance helpers combine saved prefs with random draws, and the delayed_ methods
 * spawn claim effects and reset fragment counters.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class SLOTS : MonoBehaviour {


	/// <summary>
	/// When set, the reroll check adds two extra chances: a flat 50% and a money-versus-baseline
	/// test.
	/// </summary>
	public static bool WIN_PROGRESS_PREVENCIA_JE_PREKROCENA_NAD_OCAKAVANYM_SCORE = false;
	/// <summary>
	/// Read as i-1+world*10, so each world owns ten consecutive sprites; world 2, slot 1 reads
	/// index 20.
	/// </summary>
	public List<Sprite> item_sprites= new List<Sprite>();

	public GameObject TAP_EXP_EVENT;
	public GameObject TAP_MONEY_EVENT;
	GameObject pom_obj;
	public static int pom_int=0;



	public static bool max_bet=false;
	public static int current_paytable_page_opened=0;

	/// <summary>
	/// Points at the array chosen by page one; it stays null for reel counts outside 3 to 7, and
	/// then no win-table text is written.
	/// </summary>
	public static int[] DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = null;

	public static void paytable_open_page_one()
	{
		current_paytable_page_opened = 1;
		
		// Page two never moves or scales the screen, so it relies on an earlier page having done
		// this.
		GameObject.Find ("paytable_screen").transform.position = new Vector3 (
			0.0f,
			0.0f,
			-110);
		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().state=1;
		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().move_away_when_too_small=false;


		// The first symbol slot to fill. With 3 reels, slots 1 to 5 are cleared and a cover sprite
		// is enabled, so the fill loop starts at slot 6.
		int minus = 1;


		if(SPIN_STRATEGY_REELS.current_reels_used==3)
		{
			minus = 6;
			for(int i=1;i<=5;i++)
			{
				GameObject.Find("symboly_"+i).GetComponent<SpriteRenderer>().sprite=null;
			}
			GameObject.Find ("options_window_zakryv").GetComponent<SpriteRenderer>().enabled = true;
		}
		else
			GameObject.Find ("options_window_zakryv").GetComponent<SpriteRenderer>().enabled = false;



		// Reset before choosing, so an array from a previous reel count is never reused.
		DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = null;
		GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text = string.Empty;

		if (SPIN_STRATEGY_REELS.current_reels_used == 3)
			DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = SPIN_STRATEGY_DEFAULT_3REELS.DEFAULT_WORLDS_paytable_list;
		else if (SPIN_STRATEGY_REELS.current_reels_used == 4)
			DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = SPIN_STRATEGY_DEFAULT_4REELS.DEFAULT_WORLDS_paytable_list;
		else if (SPIN_STRATEGY_REELS.current_reels_used == 5)
		{
			if (SPIN_STRATEGY_REELS.mixage_mod_hry)
				DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = SPIN_STRATEGY_OLD.DEFAULT_WORLDS_paytable_list;
			else
				DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = SPIN_STRATEGY_DEFAULT.DEFAULT_WORLDS_paytable_list;
		}
		else if (SPIN_STRATEGY_REELS.current_reels_used == 6)
			DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = SPIN_STRATEGY_OCCURENCES_6REEL.DEFAULT_WORLDS_paytable_list;
		else if (SPIN_STRATEGY_REELS.current_reels_used == 7)
			DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY = SPIN_STRATEGY_OCCURENCES_7REEL.DEFAULT_WORLDS_paytable_list;


		if (DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY != null) {

			// Collector mode writes only the first ten entries, adding blank lines after the fifth
			// to split them into two blocks.
			if (SPIN_STRATEGY_REELS.collector_mod_hry) {
				for (int i = 0; i < 10; i++) {
					GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text +=
						"  " + DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY [i] + "*s      ";
					if (i == 4)
						GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += "\n" + "\n" + "\n" + "\n" + "\n" + "\n";
				}
				GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += "\n";
				GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += "\n";
				GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += "S = SCORE LESS THAN 5 MISSING SYMBOLS";
		
			}
			else
			{
				// Six rows with five symbols each. For rows 0 to 2, i_next is 3, 4, 5; for rows 3
				// to 5 it is 33, 34, 35. Each symbol adds 6 to that base. Example: row 4, symbol 2
				// gives i_next 34, index 46, labelled "4-".
				for (int i_reel_occurence = 0; i_reel_occurence < 6; i_reel_occurence++) {
					ALL.pom_int5 = 0;
					for (int i2_symbols = 0; i2_symbols < 5; i2_symbols++) {
						int i_next = 3 + (i_reel_occurence / 3 * 5 * 6 + i_reel_occurence % 3);

						// Counts entries above 99 seen so far in this row; the count drives the
						// padding below.
						if(DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY [i2_symbols * 6 + i_next]>99)
							ALL.pom_int5++;

						// A match count above the reel count is not shown. For example, with 4
						// reels, rows 2 and 5 (label 5) write one tab and end the row.
						if (3 + i_reel_occurence % 3 > SPIN_STRATEGY_REELS.current_reels_used) {
							GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += " " + "\t";
							break;
						}

						GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text +=
						3 + i_reel_occurence % 3 + "-" + DEFAULT_WORLDS_paytable_list_FOR_PAYTABLE_ONLY [i2_symbols * 6 + i_next] + "\t" + "\t";

						// The limit is 2 for rows 0 to 4 and 1 for row 5. An extra tab is added
						// after each entry until that many values above 99 have been seen.
						if (ALL.pom_int5 < 2 - i_reel_occurence / 5)
							GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += " " + "\t";
					}

					GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += "\n";



					// Blank lines after row 2 separate the two blocks of three rows.
					if (i_reel_occurence == 2)
						GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text += "\n" + "\n" + "\n";
				}
			}
		}





		// Fills slots minus to 10, each from the current world's ten sprites.
		for (int i = minus; i <= 10; i++) {
			GameObject.Find ("symboly_" + i).GetComponent<SpriteRenderer> ().sprite = Camera.main.GetComponent<SLOTS> ().item_sprites [i-1+PlayerPrefs.GetInt("world")*10];
		}


		GameObject.Find ("paytable_pozadie").GetComponent<SpriteRenderer> ().sprite = ALL.SLOTS_LINK.paytable_one_default;



		// The fragment counters are shown only on page three.
		GameObject.Find ("txt_taps_1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("txt_taps_2").GetComponent<MeshRenderer>().enabled = false;






	}



	public Sprite paytable_one_default;
	public Sprite paytable_two_3reel;
	public Sprite paytable_two_4reel;
	public Sprite paytable_two_5reel;
	public Sprite paytable_two_5mixage;
	public Sprite paytable_two_6or7occurences;
	public Sprite paytable_three;
	public Sprite paytable_four;

	/// <summary>
	/// Clears the text and all ten symbol slots, then picks the background by reel count, then by
	/// mode: classic, collector, then mixage. With 5 or more reels and none of those flags set, the
	/// previous background stays.
	/// </summary>
	public static void paytable_open_page_two()
	{
		GameObject.Find ("txt_wintable").GetComponent<TextMesh> ().text = string.Empty;

		current_paytable_page_opened = 2;

		for (int i = 1; i <= 10; i++) {
			GameObject.Find ("symboly_" + i).GetComponent<SpriteRenderer> ().sprite =null;
		}
		GameObject.Find ("options_window_zakryv").GetComponent<SpriteRenderer>().enabled = false;


		if (SPIN_STRATEGY_REELS.current_reels_used == 3)
			GameObject.Find("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_two_3reel;
		else if (SPIN_STRATEGY_REELS.current_reels_used == 4)
			GameObject.Find("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_two_4reel;
		else if (SPIN_STRATEGY_REELS.classic_mod_hry)
			GameObject.Find("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_two_5reel;
		else if (SPIN_STRATEGY_REELS.collector_mod_hry)
			GameObject.Find("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_two_6or7occurences;
		else if (SPIN_STRATEGY_REELS.mixage_mod_hry)
			GameObject.Find("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_two_5mixage;

		GameObject.Find ("txt_taps_1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("txt_taps_2").GetComponent<MeshRenderer>().enabled = false;
	}

	public static void paytable_open_page_three()
	{
		current_paytable_page_opened = 3;
		
		GameObject.Find ("paytable_screen").transform.position = new Vector3 (
			0.0f,
			0.0f,
			-110);
		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().state=1;
		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().move_away_when_too_small=false;

		GameObject.Find ("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_three;

		GameObject.Find ("txt_taps_1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("txt_taps_2").GetComponent<MeshRenderer>().enabled = true;

		// Shows each fragment count out of 5 from prefs; the delayed_ methods reset these to 0.
		GameObject.Find ("txt_taps_1").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("money fragment")+"/5";
		GameObject.Find ("txt_taps_2").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("experience fragment")+"/5";
	}

	public static void paytable_open_page_four()
	{
		current_paytable_page_opened = 4;
		
		GameObject.Find ("paytable_screen").transform.position = new Vector3 (
			0.0f,
			0.0f,
			-110);
		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().state=1;
		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().move_away_when_too_small=false;
		
		GameObject.Find ("paytable_pozadie").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.paytable_four;

		GameObject.Find ("txt_taps_1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("txt_taps_2").GetComponent<MeshRenderer>().enabled = false;
	}

	/// <summary>
	/// Leaves current_paytable_page_opened unchanged, so a later reload reopens the last page.
	/// </summary>
	public static void paytable_close_pages()
	{
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur=true;

		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().state=0;
		GameObject.Find ("paytable_screen").GetComponent<scale_by_state>().move_away_when_too_small=true;

		GameObject.Find ("txt_taps_1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("txt_taps_2").GetComponent<MeshRenderer>().enabled = false;
	}
	
	/// <summary>
	/// Stops at 4. If no page was ever opened (0), next moves to page 1.
	/// </summary>
	public static void paytable_next_page()
	{
		if(current_paytable_page_opened<=3)
			current_paytable_page_opened+=1;
		paytable_reload_current_page ();
	}
	/// <summary>
	/// Stops at 1. From 0, previous stays at 0 and the reload shows nothing.
	/// </summary>
	public static void paytable_prev_page()
	{
		if(current_paytable_page_opened>=2)
			current_paytable_page_opened-=1;
		paytable_reload_current_page ();
	}

	/// <summary>
	/// Values outside 1 to 4 open nothing.
	/// </summary>
	public static void paytable_reload_current_page()
	{
		if(current_paytable_page_opened==1)
			paytable_open_page_one ();
		else if(current_paytable_page_opened==2)
			paytable_open_page_two ();
		else if(current_paytable_page_opened==3)
			paytable_open_page_three ();
		else if(current_paytable_page_opened==4)
			paytable_open_page_four ();
	}


	/// <summary>
	/// Added to the saved WIN_PROGRESS_PREVENCIA value to form the baseline in the 1.3× money test.
	/// </summary>
	public static int WIN_PROGRESS_PREVENCIA_hodnota = 0;
	/// <summary>
	/// Returns true if any check passes. Each check draws its own number, so chances compound.
	/// Example: money 600000 with no other condition passes the 250000 or 500000 tier with 1 - 0.5
	/// × 0.5 = 75% odds. While free spins remain, the result is always false.
	/// </summary>
	public static bool SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE_BY_LEVEL()
	{
		if(PlayerPrefs.GetInt("FREE SPINS COUNTER")>0)
			return false;

		// A 15% chance applies only when reachability is neither local network nor carrier data.
		if (UnityEngine.Random.Range (0, 100) < 15 && Application.internetReachability!= NetworkReachability.ReachableViaLocalAreaNetwork && Application.internetReachability!= NetworkReachability.ReachableViaCarrierDataNetwork)
			return true;



		// These are separate 10% chances for the max_bet pref being 1 and for the bet pref being
		// 1.
		if(UnityEngine.Random.Range(0,100)<10 && PlayerPrefs.GetInt("max_bet")==1)
			return true;

		if(UnityEngine.Random.Range(0,100)<10 && PlayerPrefs.GetInt("bet")==1)
			return true;

		int pom_money = PlayerPrefs.GetInt("money");


		if (WIN_PROGRESS_PREVENCIA_JE_PREKROCENA_NAD_OCAKAVANYM_SCORE) {
			if (UnityEngine.Random.Range (0, 100) < 50)
				return true;	
			
			// Example: a saved value of 10000 and hodnota 0 give a threshold of 13000 money, then
			// a 50% draw.
			if (PlayerPrefs.GetInt ("money") > 1.3f * (PlayerPrefs.GetInt ("WIN_PROGRESS_PREVENCIA") + WIN_PROGRESS_PREVENCIA_hodnota) && UnityEngine.Random.Range (0, 100) < 50)
				return true;
		}
		// Each money tier adds its own independent 50% draw.
		if(pom_money>250000 && UnityEngine.Random.Range(0,100)<50)
			return true;
		
		
		if(pom_money>500000&& UnityEngine.Random.Range(0,100)<50)
			return true;

		if(pom_money>750000&& UnityEngine.Random.Range(0,100)<50)
			return true;

		if(pom_money>1000000&& UnityEngine.Random.Range(0,100)<50)
			return true;



		return false;
	}








	public static void anti_too_much_winning()
	{
	}

	/// <summary>
	/// Returns true only when money is below a random threshold and prevention ticks remain; each
	/// true result uses up one tick. The int Range excludes its maximum, so at level 10 the
	/// threshold lies in [9000, 16000).
	/// </summary>
	public static bool zvyhodnenie()
	{
		ALL.pom_int = PlayerPrefs.GetInt ("level");


		if (PlayerPrefs.GetInt ("money") < UnityEngine.Random.Range (5000 + ALL.pom_int * 400,10000+ ALL.pom_int * 600))
		{
			if(PlayerPrefs.GetInt("low_money_prevention_ticks")>0)
			{
				PlayerPrefs.SetInt("low_money_prevention_ticks",PlayerPrefs.GetInt("low_money_prevention_ticks")-1);
				return true;
			}
			return false;
		}
		else
			return false;
	}

		
	/// <summary>
	/// Spawns the claim effect under a fixed name, raises the particle flag and resets the
	/// experience fragments to 0.
	/// </summary>
	public void delayed_exp_event_start(){
		ALL.pom_obj = Instantiate (ALL.SLOTS_LINK.TAP_EXP_EVENT)as GameObject;
		ALL.pom_obj.name = "FX_X_TAP_EXP_CLAIM"; 
		ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
		PlayerPrefs.SetInt ("experience fragment", 0);
	}
	/// <summary>
	/// Same steps as the experience event, using the money prefab and the money fragment counter.
	/// </summary>
	public void delayed_money_event_start(){
		ALL.pom_obj = Instantiate (ALL.SLOTS_LINK.TAP_MONEY_EVENT)as GameObject;
		ALL.pom_obj.name = "FX_X_TAP_MONEY_CLAIM"; 
		ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
		PlayerPrefs.SetInt ("money fragment", 0);
	}

}
