using UnityEngine;

/// <summary>
/// A collected item flying to the player (GameEngine's coin_fx_prefab and dia_fx_prefab). Only ALL's
/// spawn_* make one and set what it carries, and only the space builder calls those, which nothing in
/// this program reaches: the flight and the hand-over are not part of this program.
/// </summary>
public class TWEENER : MonoBehaviour {

	public int money_increase = 0;
	public int dia_increase = 0;
	public int element_increase_one_index = -1;
	public int upgrade_increase_one_index = -1;
	public int spins_increase = 0;
	public int spins_max_increase = 0;
	public float multiply_hybnost = 1f;
	public float speed = 3f;
}
