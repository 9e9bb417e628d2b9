/*
 * Tests every 302nd fixed step whether to open the SALE_400 offer. If it opens, the blur comes on
 * and SLOTS.SALE_klud_timer is set to 3900, which all sale scripts require to be zero before
 * showing anything.
 */
using UnityEngine;

public class SALE_400_SCRIPT : MonoBehaviour 
{
	private int timer;

	void Start ()
	{
		ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace400", transform.Find("txt").GetComponent<TextMesh>(), "");
	}

	void FixedUpdate () 
	{
		timer ++;
		// The offer needs more than 50 spins and no earlier purchase; the cheap modulo test comes
		// first so the lookups run only once per period.
		if (timer % 302 == 0
			&& Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 50 
			&& !SLOTS.spinning_in_progress 
			&& SLOTS.SALE_klud_timer == 0
			&& !Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled 
			&& GameObject.FindGameObjectWithTag("minigame") == null
			&& GameObject.FindGameObjectWithTag("napoveda") == null				
			&& GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 
			&& GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0
			&& GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0
			&& GameObject.Find("SALE_400").GetComponent<DateTime_CHECKER>().ready_to_action
			&& PlayerPrefs.GetInt("game_enter_spins") > 50
			&& PlayerPrefs.GetInt("player has previously purchased") == 0) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			SLOTS.SALE_klud_timer = 3900;
			GameObject.Find("SALE_400").GetComponent<scale_by_state>().state = 1;
			GameObject.Find("SALE_400").GetComponent<scale_by_state>().hide_faster_and_faster = false; //no hax plz
			Button.min_time_to_press_any_button_again = 100;
		}
	}
}
