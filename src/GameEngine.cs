using System;
using UnityEngine;

/// <summary>
/// Engine script on the Main Camera. The slot game uses the coin effect, the options flags and the
/// two names it keeps for things written elsewhere (time_prepocet is ALL.time_prepocet, the wheel
/// spin is SLOTS.roztoc_koleso). The rest belongs to the space builder, which nothing in this
/// program reaches: only what Button.3/4/5, ALL, AdventureItemScript and UpAndFade use.
/// </summary>
public class GameEngine : MonoBehaviour {

	public GameObject coin_fx_prefab;

	public static bool OPTIONS_OPENED;
	public static bool vibration = true;

	// Read by every UpAndFade at its Start: true leaves new labels out of the shared count.
	public static bool ignore_UpAndFade_pocet;

	public string time_prepocet(int _time) {
		return ALL.time_prepocet(_time);
	}

	public void roztoc_koleso() {
		Camera.main.GetComponent<SLOTS>().roztoc_koleso();
	}

	// ------------------------------------------------------------------ space builder

	// The element letters, by element index.
	const string ELEMENTY = "NDFLTS";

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

	/// <summary>
	/// The letter of element i (0 to 5).
	/// </summary>
	public static char premen_index_na_element(int index) {
		return ELEMENTY[index];
	}

	/// <summary>
	/// The index of an element letter, either case.
	/// </summary>
	public static int premen_element_na_index(char element) {
		return ELEMENTY.IndexOf(char.ToUpper(element));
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
