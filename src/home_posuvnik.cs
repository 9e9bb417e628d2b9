using UnityEngine;

public class home_posuvnik : MonoBehaviour {
	// Use this for initialization
	void Start()
    {
		
	}
	
	// Update is called once per frame
	void FixedUpdate() {
        // Acts only while the title screen collider is on, and only on every 5th shared timer
        // step.
        if (GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled) // to znamena tapification screen je na vrchu
        {
            if (ALL.timer % 5 == 0)
            {
                // x in [-20, -10) sets state 0. x below -20 sets state 1 only once dobeh has
                // settled under 0.2. Any other x leaves the state as it is.
                if (GameObject.Find("POSUV_SVETOV").transform.position.x < -10 && GameObject.Find("POSUV_SVETOV").transform.position.x >= -20)
                {
                    GetComponent<goTo2>().state = 0;
                }
                else if (GameObject.Find("POSUV_SVETOV").transform.position.x < -20 && Mathf.Abs(GameObject.FindObjectOfType<SLOT_WORLDS_MANAGER>().dobeh) < 0.2f)
                {
                    GetComponent<goTo2>().state = 1;
                }
            }
        }
    }
}
