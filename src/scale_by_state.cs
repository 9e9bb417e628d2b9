using UnityEngine;

/// <summary>
/// Scales the object to one of its sizes: state is an index into list_of_scales (by default 0 =
/// shrunk to nothing, 1 = full size), and every fixed step the scale covers a fifth of the way
/// left. hide_faster_and_faster makes the change speed up step by step, so a popup that is sent away
/// shrinks off quickly. move_away_when_too_small puts the object far off screen once it has shrunk
/// to almost nothing, so its buttons can take no tap; whoever opens it again puts it back in place
/// first.
/// </summary>
public class scale_by_state : MonoBehaviour {

	public int state = 0;
	public Vector3[] list_of_scales = new Vector3[] { Vector3.zero, Vector3.one };
	public bool hide_faster_and_faster;
	public bool move_away_when_too_small;

	// extra part of the way covered per step while hiding faster and faster
	private float zrychlenie = 0;

	void FixedUpdate () {
		float cast_cesty = 0.2f;
		if (hide_faster_and_faster) {
			zrychlenie += 0.02f;
			cast_cesty += zrychlenie;
		} else {
			zrychlenie = 0;
		}
		cast_cesty = Mathf.Min (cast_cesty, 1f);

		Vector3 ciel = list_of_scales[state];
		if (Vector3.Distance (transform.localScale, ciel) < 0.001f) {
			transform.localScale = ciel;
		} else {
			transform.localScale = transform.localScale + (ciel - transform.localScale) * cast_cesty;
		}

		if (move_away_when_too_small && transform.localScale.x < 0.05f && transform.localScale.y < 0.05f) {
			transform.position = new Vector3 (1000, 1000, transform.position.z);
		}
	}
}
