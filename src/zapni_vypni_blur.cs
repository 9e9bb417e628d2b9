using UnityEngine;

/// <summary>
/// Switches the camera's Blur on the next fixed step after it is asked: vypni_blur turns it off,
/// zapni_blur on. When one step gets both (a popup closes as another opens), the blur stays on.
/// </summary>
public class zapni_vypni_blur : MonoBehaviour {

	public bool zapni_blur;
	public bool vypni_blur;

	void FixedUpdate () {
		if (vypni_blur) {
			vypni_blur = false;
			Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = false;
		}
		if (zapni_blur) {
			zapni_blur = false;
			Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = true;
		}
	}
}
