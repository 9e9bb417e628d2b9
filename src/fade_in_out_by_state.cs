using UnityEngine;

/// <summary>
/// Fades the object's sprite in (state 1) or out (state 0): the alpha moves a twentieth of the way
/// each fixed step, about a third of a second for a full fade.
/// </summary>
public class fade_in_out_by_state : MonoBehaviour {

	public int state = 0;

	void FixedUpdate () {
		SpriteRenderer sr = GetComponent<SpriteRenderer> ();
		Color c = sr.color;
		float ciel = state == 1 ? 1f : 0f;
		if (c.a < ciel) {
			c.a = Mathf.Min (ciel, c.a + 0.05f);
		} else if (c.a > ciel) {
			c.a = Mathf.Max (ciel, c.a - 0.05f);
		}
		sr.color = c;
	}
}
