using System;
using UnityEngine;

/// <summary>
/// World items (the planet's parts) of the space builder. Only what Button's space-builder methods use; nothing in
/// this program reaches it.
/// </summary>
public class WPI_MANAGER : MonoBehaviour {

	public static bool activated;

	public static bool zapni_odpocitavanie_aktualneho_craftenia_worlditemu;

	public Sprite money_collect_sprite;

	/// <summary>
	/// Turns on the countdown of the world item being crafted.
	/// </summary>
	public static void zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA(){
		zapni_odpocitavanie_aktualneho_craftenia_worlditemu = true;
	}

	public static void CHECK_PROGRESS_AND_SHOW(bool show){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public static void collect_money_from_worlditem(int worldpart_index, Vector3 position){
		throw new NotSupportedException("space builder: not part of this program");
	}
}
