using UnityEngine;

/// <summary>
/// Moves the object to one of its positions: state is an index into list_of_pos (local
/// positions), and every fixed step the object covers 1/speed of the way left, so it slows as it
/// arrives. speed 7 glides in within about half a second; a larger speed is a slower glide.
/// </summary>
public class goTo2 : MonoBehaviour {

	public Vector3[] list_of_pos;
	public int state = 0;
	public float speed = 7;

	void FixedUpdate () {
		// An object given no positions stays where it is.
		if (list_of_pos == null || list_of_pos.Length == 0) {
			return;
		}

		Vector3 ciel = list_of_pos[state];
		if (Vector3.Distance (transform.localPosition, ciel) < 0.001f) {
			transform.localPosition = ciel;
		} else {
			transform.localPosition = transform.localPosition + (ciel - transform.localPosition) * (1f / Mathf.Max (1f, speed));
		}
	}
}
