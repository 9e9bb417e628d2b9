using UnityEngine;

/// <summary>
/// Start and FixedUpdate are empty; this component has no behaviour of its own.
/// </summary>
public class test_analytic_logevent_script : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
	}
}
