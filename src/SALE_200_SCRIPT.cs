/*
 * Every 300th fixed step (about 6 s at Unity's default 0.02 s step), decides whether to show the
 * SALE_200 offer. If it does, it blurs the camera, sets the shared SLOTS.SALE_klud_timer to 3900,
 * which blocks the other sale scripts, and saves 200 as the last opened sale.
 */
using UnityEngine;

public class SALE_200_SCRIPT : MonoBehaviour  
{
	private int timer = 0;
	
	// Use this for initialization
	void Start () 
	{
		ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace200", transform.Find("txt").GetComponent<TextMesh>(), "");
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		timer ++;
		// Short-circuiting keeps the Find calls off every step except the 300th; the offer needs
		// no earlier purchase and more than 50 spins.
		if (timer % 300 == 0 
			&& Button.cas_uplynuty_od_kliknutia_na_nejake_tlacitko >= 50 
			&& !SLOTS.spinning_in_progress 
			&& SLOTS.SALE_klud_timer == 0
			&& !Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled 
			&& GameObject.FindGameObjectWithTag("minigame") == null
			&& GameObject.FindGameObjectWithTag("napoveda") == null
			&& GameObject.Find("options_screen").GetComponent<scale_by_state>().state == 0 
			&& GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state == 0
			&& GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state == 0
			&& PlayerPrefs.GetInt("player has previously purchased") == 0
			&& GameObject.Find("SALE_200").GetComponent<DateTime_CHECKER>().ready_to_action
			&& PlayerPrefs.GetInt("game_enter_spins") > 50
			) {

			ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
			SLOTS.SALE_klud_timer = 3900;
			GameObject.Find("SALE_200").GetComponent<scale_by_state>().state = 1;
			GameObject.Find("SALE_200").GetComponent<scale_by_state>().hide_faster_and_faster = false; //no hax plz
			Button.min_time_to_press_any_button_again = 100;
			// Both LAST_OPENED_SALE keys get the same value.
			PlayerPrefs.SetInt("LAST_OPENED_SALE", 200);
			PlayerPrefs.SetInt("LAST_OPENED_SALE2", 200);
		}
	}
}
