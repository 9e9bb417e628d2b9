using UnityEngine;

/// <summary>
/// Destroys its object after odpocet fixed steps (60 to a second); the spawner sets odpocet right
/// after instantiating, e.g. 450 for a floating reward text.
/// </summary>
public class SelfDestroyTimer : MonoBehaviour {

	public int odpocet = 100;

	void FixedUpdate () {
		odpocet--;
		if (odpocet <= 0) {
			Destroy (gameObject);
			enabled = false;
		}
	}
}
