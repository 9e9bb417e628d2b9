/*
 * Shows the SALE_300 offer when a check every 301st fixed step passes. It then turns on the blur,
 * sets SLOTS.SALE_klud_timer to 3900 so the other sale scripts wait, and saves 300 as the last
 * opened sale.
 */
using UnityEngine;

public class SALE_300_SCRIPT : MonoBehaviour 
{
	private int timer;

	void Start ()
	{
		ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace300", transform.Find("txt").GetComponent<TextMesh>(), "");
	}

	void FixedUpdate () 
	{
		timer ++;
		// Unlike the other sale scripts, this one does not check "player has previously
		// purchased", so it can still appear after a purchase; it needs more than 50 spins.
		if (timer % 301 == 0
			&& Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 50 
			&& !SLOTS.spinning_in_progress 
			&& SLOTS.SALE_klud_timer == 0
			&& !Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled 
			&& GameObject.FindGameObjectWithTag("minigame") == null
			&& GameObject.FindGameObjectWithTag("napoveda") == null
			&& GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 
			&& GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0
			&& GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0
			&& GameObject.Find("SALE_300").GetComponent<DateTime_CHECKER>().ready_to_action
			&& PlayerPrefs.GetInt("game_enter_spins") > 50) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			SLOTS.SALE_klud_timer = 3900;
			GameObject.Find("SALE_300").GetComponent<scale_by_state>().state = 1;
			GameObject.Find("SALE_300").GetComponent<scale_by_state>().hide_faster_and_faster = false; //no hax plz
			Button.min_time_to_press_any_button_again = 100;
			PlayerPrefs.SetInt("LAST_OPENED_SALE", 300);
			PlayerPrefs.SetInt("LAST_OPENED_SALE2", 300);
		}
	}
}
