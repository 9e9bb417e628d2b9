using UnityEngine;

/// <summary>
/// Sizes a background particle effect by state: after delay fixed steps its scale moves a tenth of
/// the way each step to list_of_sizes[state] (state 0 the normal size, 1 the shop view's).
/// </summary>
public class particles_size_by_state : MonoBehaviour {

	public int state = 0;
	public int delay = 0;
	public float[] list_of_sizes = new float[] { 1f, 0.5f };

	void FixedUpdate () {
		if (delay > 0) {
			delay--;
			return;
		}
		Vector3 ciel = Vector3.one * list_of_sizes[state];
		transform.localScale = transform.localScale + (ciel - transform.localScale) * 0.1f;
	}
}
