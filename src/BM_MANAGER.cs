using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Missions and bazaar of the space builder. Only what Button's space-builder methods and AdventureItemScript use;
/// nothing in this program reaches it.
/// </summary>
public class BM_MANAGER : MonoBehaviour {

	// One comma-separated record per mission; field 7 is the status ("@0".."@4").
	public static List<string> current_missions_list = new List<string>();

	public static bool NEW_ITEM_IN_LEFT_SHOP;
	public static bool NEW_ITEM_IN_RIGHT_SHOP;

	public static void change_mission_status(int mission_index, string status){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public static string get_all_elements_of_item_plus_bought_upgrades(int worldpart_index){
		throw new NotSupportedException("space builder: not part of this program");
	}
}
