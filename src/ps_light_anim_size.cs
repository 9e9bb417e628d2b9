/*
 * Declares a component whose Start and Update methods are both empty.
 */
using UnityEngine;

public class ps_light_anim_size : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
