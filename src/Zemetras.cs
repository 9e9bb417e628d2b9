using UnityEngine;

/// <summary>
/// Earthquake: while time (fixed steps) is above zero the object shakes around where it stood when
/// the shake began, and it is put back there when time runs out. FX_MANAGER sets time for a short,
/// middle or long shake of the slot machine.
/// </summary>
public class Zemetras : MonoBehaviour {

	public int time = 0;

	private bool trasie;
	private Vector3 povodna_pozicia;

	void FixedUpdate () {
		if (time > 0) {
			if (!trasie) {
				trasie = true;
				povodna_pozicia = transform.localPosition;
			}
			time--;
			transform.localPosition = povodna_pozicia + new Vector3 (Random.Range (-0.08f, 0.08f), Random.Range (-0.08f, 0.08f), 0);
		} else if (trasie) {
			trasie = false;
			transform.localPosition = povodna_pozicia;
		}
	}
}
