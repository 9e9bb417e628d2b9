using System;
using UnityEngine;

/// <summary>
/// Engine script on the Main Camera. The slot game uses only ignore_UpAndFade_pocet, which every
/// UpAndFade reads.
/// </summary>
public class GameEngine : MonoBehaviour {

	// Read by every UpAndFade at its Start: true leaves new labels out of the shared count.
	public static bool ignore_UpAndFade_pocet;

	// ------------------------------------------------------------------ space builder
	// Nothing in this program reaches the rest: only what Button's space-builder methods (and the
	// options methods that have no caller), ALL's spawn_* and AdventureItemScript use.

	public static bool OPTIONS_OPENED;
	public static bool vibration = true;

	public GameObject coin_fx_prefab;
	public GameObject dia_fx_prefab;
	public GameObject reward_FX2_blue;
	public GameObject reward_FX2_blue_purchace_reduced;
	public GameObject reward_FX_optimized;
	public Sprite[] shop_item_elements_list;
	public Sprite[] shop_item_reward_icon;
	public Sprite[] upgrade_icon_list;
	public Sprite sr_nadpis_bazzar;
	public Sprite sr_nadpis_missions;
	public Sprite tlacitko_elements_speed_up;

	public static bool last_opened_shoplist_is_right;
	public static string last_selected_vyhra = string.Empty;

	public string time_prepocet(int _time) {
		return ALL.time_prepocet(_time);
	}

	public void roztoc_koleso() {
		Camera.main.GetComponent<SLOTS>().roztoc_koleso();
	}

	public static char premen_index_na_element(int index) {
		throw new NotSupportedException("space builder: not part of this program");
	}

	public static int premen_element_na_index(char element) {
		throw new NotSupportedException("space builder: not part of this program");
	}

	public static void attack_destroy_AI_worldpart(int worldpart_index) {
		throw new NotSupportedException("space builder: not part of this program");
	}

	public static void vypni_tlacitka_okolo_planety() {
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void mission_rewarding(int mission_index, int vysledok, int pocitadlo) {
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void PLAYER_HAS_ATTACK_MIDDLE4() {
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void SpawnBazzar() {
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void SpawnShop() {
		throw new NotSupportedException("space builder: not part of this program");
	}
}
