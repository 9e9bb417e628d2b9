using UnityEngine;

/// <summary>
/// Sends the object's goTo2 back to state 0 after odpocet fixed steps (230 is about 3.8 s), then
/// switches itself off. ALL.notification_TEXT enables it each time a notification slides in.
/// </summary>
public class goTo2_return_timer : MonoBehaviour {

	public int odpocet = 0;

	void FixedUpdate () {
		odpocet--;
		if (odpocet <= 0) {
			odpocet = 0;
			GetComponent<goTo2> ().state = 0;
			enabled = false;
		}
	}
}
