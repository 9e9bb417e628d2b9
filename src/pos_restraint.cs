using UnityEngine;

/// <summary>
/// Keeps the lobby row of worlds inside its scroll range: x never goes below minx (the left limit
/// that SLOT_WORLDS_MANAGER works out from the number of tiles) nor right of where the row started.
/// Runs every fixed step; tick() applies it at once.
/// </summary>
public class pos_restraint : MonoBehaviour {

	public float minx;

	// the right limit: the row's x when the scene started
	private float maxx;
	private bool maxx_zistene;

	void Start () {
		zisti_maxx ();
	}

	void FixedUpdate () {
		tick ();
	}

	public void tick () {
		zisti_maxx ();
		float x = transform.position.x;
		if (x > maxx) {
			x = maxx;
		}
		if (x < minx) {
			x = minx;
		}
		if (x != transform.position.x) {
			transform.position = new Vector3 (x, transform.position.y, transform.position.z);
		}
	}

	void zisti_maxx () {
		if (!maxx_zistene) {
			maxx_zistene = true;
			maxx = transform.position.x;
		}
	}
}
