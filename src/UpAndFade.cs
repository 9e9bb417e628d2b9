/*
 * Floats a TextMesh label upward and fades it out, then destroys it; a static count of live
 * labels, shared by all instances, makes fading faster as more pile up.
 */
using UnityEngine;

public class UpAndFade : MonoBehaviour {
		private Color c;
		private TextMesh tm;
		private bool exists=true;
		public static int odpocet=0;
		public int extra_cas=0;
		public bool ignore_pocet_podobnych_objektov_na_scene;
		public float move_up=0.028f;
		public float alpha_multiply=1f;
		
	
    void Start () {
		c=GetComponent<TextMesh>().color;
        // Alpha over 1 keeps the text opaque at first; 2.15 at the base 0.022 step lasts about 97
        // fixed steps.
        c.a=2.15f+extra_cas;
		tm=GetComponent<TextMesh>();
		ignore_pocet_podobnych_objektov_na_scene=GameEngine.ignore_UpAndFade_pocet;
		if (!ignore_pocet_podobnych_objektov_na_scene)
			odpocet++;
    }


	void FixedUpdate () {
		if (exists) {

			// Over 30 counted labels, the 20 drop removes the label on this step.
			if (odpocet>30+extra_cas) {
				c.a-=20*alpha_multiply;
			}
			else if (odpocet>20+extra_cas) {
				c.a-=2.2f*alpha_multiply;
			}
			else if (odpocet>10+extra_cas) {
				c.a-=0.22f*alpha_multiply;
			}

			transform.position+=ALL.newVector3(0f,move_up,0f);
			c.a-=0.022f*alpha_multiply;
			tm.color=c;
			if (c.a <= 0.02f) {
				if (!ignore_pocet_podobnych_objektov_na_scene)
					odpocet--;
				exists=false;
				Destroy(gameObject);
			}
	}


	}

	// A counted label destroyed before it faded out (its timer, a new scene) leaves the count too.
	void OnDestroy () {
		if (exists && tm != null && !ignore_pocet_podobnych_objektov_na_scene)
			odpocet--;
	}
}
