/*
 * Opens a rate-the-game window once the player has spun enough and nothing else is going on. Every
 * 377 fixed steps FixedUpdate checks a set of conditions and, once more than 73 spins are
 * recorded, stops autospin, pauses spin actions, blurs the scene and slides the window in.
 */
using UnityEngine;

public class RATE_GAME_SCRIPT : MonoBehaviour {

	// Use this for initialization

	int timer;
	/// <summary>
	/// The window is reset to hidden when the scene starts.
	/// </summary>
	void Start ()
	{
		set_default_visual();
	}
	
	void FixedUpdate () 
	{
		timer++;
		// The conditions are checked only every 377 steps, not every step.
		if ( timer % 377 == 0 )
		{
			// All of these must hold: at least 100 ticks since the last button press, no spin or
			// cooldown, statistics off, never rated, no minigame, other screens closed, window
			// closed, its date timer ready, and a network connection.
			if ( Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 100
			     && 
				!SLOTS.spinning_in_progress
				 &&
				 SLOTS.ACTION_klud_timer == 0 
				&& 
				!GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled
				&&
				PlayerPrefs.GetInt("GAME_RATED") == 0
				&&
				GameObject.FindGameObjectWithTag("minigame") == null
				&& GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0
				&& GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0
				&& GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0
				&& GameObject.Find("rate_game_window").GetComponent<goTo2>().state == 0
				&&
			    GameObject.Find("rate_game_window").GetComponent<DateTime_CHECKER>().ready_to_action
			     &&
			    (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || 
				Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
			    	)
			{
				if ( PlayerPrefs.GetInt("game_enter_spins") > 73 )
				{
                    // Autospin is stopped and the cooldown is set first, so the window does not
                    // open over running reels.
                    Button.stop_autospin_if_active();
                    SLOTS.ACTION_klud_timer = SLOTS.ACTION_klud_timer_DEFAULT;
                    ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
                    GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 1;
                    Button.min_time_to_press_any_button_again = 30;
				}
			}
		}
	}






	/// <summary>
	/// Puts the window at position 0 of its goTo2 list, hides all five stars but keeps them
	/// clickable, and disables the antibutton collider and the two bg overlays.
	/// </summary>
	public static void set_default_visual()
	{
		GameObject.Find("rate_game_window").GetComponent<goTo2>().state = 0;
		GameObject.Find("rate_game_window").GetComponent<goTo2>().speed = 7;
		GameObject.Find("rate_game_window").transform.localPosition = GameObject.Find("rate_game_window").GetComponent<goTo2>().list_of_pos[
																	  GameObject.Find("rate_game_window").GetComponent<goTo2>().state];
		GameObject.Find("star1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("star2").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("star3").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("star4").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("star5").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("star1").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("star2").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("star3").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("star4").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("star5").GetComponent<BoxCollider>().enabled = true;

		GameObject.Find("antibutton").GetComponent<BoxCollider>().enabled = false;

		GameObject.Find("bg_over4").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("bg_under4").GetComponent<SpriteRenderer>().enabled = false;

	}
}
