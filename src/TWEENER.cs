using UnityEngine;

/// <summary>
/// A collected item flying to the player: it bursts out from where it was spawned (the push scaled
/// by multiply_hybnost), then flies to the top of the view, covering speed/60 of the way left each
/// fixed step; on arrival it hands over what it carries and is destroyed. Money goes into "money",
/// an element into "player_ELEMENTS" + index. Diamonds, upgrades and spins belong to the space
/// builder, whose stores are not part of this program, so those amounts are only carried.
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

	// burst phase length in fixed steps
	const int ROZLET_KROKOV = 30;

	private Vector3 hybnost;
	private int krok = 0;

	void Start () {
		float uhol = Random.Range (0f, 2f * Mathf.PI);
		hybnost = new Vector3 (Mathf.Cos (uhol), Mathf.Sin (uhol), 0) * (0.15f * multiply_hybnost);
	}

	void FixedUpdate () {
		krok++;
		if (krok <= ROZLET_KROKOV) {
			transform.position = transform.position + hybnost;
			hybnost = hybnost * 0.9f;
			return;
		}

		Vector3 ciel = Camera.main.transform.position + new Vector3 (0, 5f, 0);
		ciel.z = transform.position.z;
		transform.position = transform.position + (ciel - transform.position) * Mathf.Min (1f, speed / 60f);

		if (Vector3.Distance (transform.position, ciel) < 0.2f) {
			odovzdaj ();
			Destroy (gameObject);
			enabled = false;
		}
	}

	void odovzdaj () {
		if (money_increase != 0) {
			PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + money_increase);
			SLOTS.refresh_money ();
		}
		if (element_increase_one_index >= 0) {
			PlayerPrefs.SetInt ("player_ELEMENTS" + element_increase_one_index, PlayerPrefs.GetInt ("player_ELEMENTS" + element_increase_one_index) + 1);
		}
	}
}
