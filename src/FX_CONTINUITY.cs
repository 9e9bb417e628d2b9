using UnityEngine;

/// <summary>
/// Plays a short animation as a row of states. timer counts ticks from the start of the row;
/// state i lasts until timer reaches list_of_state_timer[i], and meanwhile the object moves to
/// list_of_positions[i] (local), covering 1/list_of_positions_SPEED[i] of the way left each tick,
/// and scales to list_of_scales[i] the same way. A list shorter than the row holds its last entry;
/// a missing list leaves that property alone. Each fixed step runs tick_per_fixedupdate ticks, so a
/// larger value plays the animation faster. When the last state's time is up the row starts over
/// (loop), or the object is destroyed (destroy_at_end, as a card deck is once flipped), or it stays
/// in the last state.
/// </summary>
public class FX_CONTINUITY : MonoBehaviour {

	public Vector3[] list_of_positions;
	public float[] list_of_positions_SPEED;
	public Vector3[] list_of_scales;
	public int[] list_of_state_timer;
	public int state = 0;
	public int timer = 0;
	public int tick_per_fixedupdate = 1;
	public bool loop;
	public bool destroy_at_end;

	// divisor used when a state has no speed of its own
	const float PREDVOLENA_RYCHLOST = 5f;

	void FixedUpdate () {
		for (int i = 0; i < tick_per_fixedupdate; i++) {
			if (!tick ()) {
				return;
			}
		}
	}

	// One tick of the animation; false once the object is gone.
	bool tick () {
		timer++;

		if (list_of_state_timer != null && list_of_state_timer.Length > 0) {
			if (state < list_of_state_timer.Length && timer >= list_of_state_timer[state]) {
				if (state < list_of_state_timer.Length - 1) {
					state++;
				} else if (loop) {
					state = 0;
					timer = 0;
				} else if (destroy_at_end) {
					Destroy (gameObject);
					enabled = false;
					return false;
				}
			}
		}

		float rychlost = PREDVOLENA_RYCHLOST;
		if (list_of_positions_SPEED != null && list_of_positions_SPEED.Length > 0) {
			rychlost = list_of_positions_SPEED[Mathf.Min (state, list_of_positions_SPEED.Length - 1)];
		}
		float cast_cesty = 1f / Mathf.Max (1f, rychlost);

		if (list_of_positions != null && list_of_positions.Length > 0) {
			Vector3 ciel = list_of_positions[Mathf.Min (state, list_of_positions.Length - 1)];
			transform.localPosition = transform.localPosition + (ciel - transform.localPosition) * cast_cesty;
		}
		if (list_of_scales != null && list_of_scales.Length > 0) {
			Vector3 ciel = list_of_scales[Mathf.Min (state, list_of_scales.Length - 1)];
			transform.localScale = transform.localScale + (ciel - transform.localScale) * cast_cesty;
		}
		return true;
	}
}
