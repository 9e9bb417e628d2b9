using UnityEngine;

public class anim_vcuc_continuity_autosetup : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // The integer angle is used as radians. Scaling by 180/π moves the object up to about 57.3
        // units on each axis.
        float pom_nahoda = UnityEngine.Random.Range(0,360);
        transform.Translate(1*Mathf.Sin(pom_nahoda)*180/Mathf.PI , 1*Mathf.Cos(pom_nahoda)*180/Mathf.PI , 0);
    }
    
    // Update is called once per frame
    void Update () {
		
	}

}
