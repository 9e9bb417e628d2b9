/*
 * Saves a screenshot named with a random number from 0 to 99999 when P is pressed.
 */
using UnityEngine;

public class ALL_screenshot : MonoBehaviour {
	

	void Update () {
		if(Input.GetKeyDown(KeyCode.P)){
			Application.CaptureScreenshot(Random.Range(0,100000)+".png");
		}
	}
}
