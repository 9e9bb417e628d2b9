using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's planet in the space builder. Only what Button's space-builder methods use; nothing in this program
/// reaches it.
/// </summary>
public class WORLD_MANAGER : MonoBehaviour {

	public static int CURRENT_WORLD;

	// How many of each element (by element index) the player holds and has not used.
	public List<int> elements_unused = new List<int>();

	public bool pohupovanie;

	public string get_elements_player_owns_in_string(){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void refresh_current_world_visual(){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void set_world_visual(GameObject world_visual, int world_index, Color color, bool solar_system){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void visual_update_CRAFTED_ELEMENTS_INFO(string name, float scale){
		throw new NotSupportedException("space builder: not part of this program");
	}
}
