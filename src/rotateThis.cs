using UnityEngine;

/// <summary>
/// Turns the object by rot (degrees) every fixed step; ROLL_MANAGER eases rot.z to spin its rotor.
/// </summary>
public class rotateThis : MonoBehaviour {

	public Vector3 rot;

	void FixedUpdate () {
		transform.Rotate (rot);
	}
}
