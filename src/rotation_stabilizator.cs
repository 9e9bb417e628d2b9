using UnityEngine;

public class rotation_stabilizator : MonoBehaviour {
    public Vector3 rot;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void  Update ()
    {
        // Overwrites the world rotation every frame, so a rotating parent never tilts this object.
        transform.eulerAngles = rot;
	}
}
