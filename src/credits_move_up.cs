using UnityEngine;

/// <summary>
/// Scrolls the credits text up while state is 1 (0.02 units a fixed step, 1.2 a second); state 0
/// holds it. "options credits open" puts it back at start_pos before it starts.
/// </summary>
public class credits_move_up : MonoBehaviour {

	public Vector3 start_pos;
	public int state = 0;

	void FixedUpdate () {
		if (state == 1) {
			transform.localPosition = transform.localPosition + new Vector3 (0, 0.02f, 0);
		}
	}
}
