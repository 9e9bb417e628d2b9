/*
 * Checks every 303rd fixed step whether to pop up the SALE_1000 offer. If every condition holds,
 * it blurs the camera, shows the panel and sets SLOTS.SALE_klud_timer to 3900, which holds back
 * the other sale scripts because each of them needs that timer at zero.
 */
using UnityEngine;

public class SALE_1000_SCRIPT : MonoBehaviour 
{
	private int timer;

	void Start ()
	{
		ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace1000", transform.Find("txt").GetComponent<TextMesh>(), "");
	}

	void FixedUpdate () 
	{
		timer ++;
		// The modulo test comes first so the Find lookups behind && run only once per period; this
		// offer also needs more than 64 spins and no earlier purchase.
		if (timer % 303 == 0
			&& Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 50 
			&& !SLOTS.spinning_in_progress 
			&& SLOTS.SALE_klud_timer == 0
			&& !Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled 
			&& GameObject.FindGameObjectWithTag("minigame") == null
			&& GameObject.FindGameObjectWithTag("napoveda") == null
			&& GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 
			&& GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0
			&& GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0
			&& GameObject.Find("SALE_1000").GetComponent<DateTime_CHECKER>().ready_to_action
			&& PlayerPrefs.GetInt("game_enter_spins") > 64
			&& PlayerPrefs.GetInt("player has previously purchased") == 0) {
			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			SLOTS.SALE_klud_timer = 3900;
			GameObject.Find("SALE_1000").GetComponent<scale_by_state>().state = 1;
			GameObject.Find("SALE_1000").GetComponent<scale_by_state>().hide_faster_and_faster = false; //no hax plz
			Button.min_time_to_press_any_button_again = 100;
		}
	}
}
