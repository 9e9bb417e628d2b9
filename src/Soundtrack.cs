using UnityEngine;

/// <summary>
/// Background music: plays one of its tracks, picked at random, through the "music" AudioSource
/// (which the options switch on and off), and a new one every two minutes. Nothing is played while
/// that source is switched off.
/// </summary>
public class Soundtrack : MonoBehaviour {

	public AudioClip[] skladby;

	// seconds from one track to the next
	const float DLZKA_SKLADBY = 120f;

	void Start () {
		dalsia_skladba ();
	}

	public void dalsia_skladba () {
		AudioSource hudba = GameObject.Find ("music").GetComponent<AudioSource> ();
		if (skladby != null && skladby.Length > 0 && hudba.enabled) {
			hudba.PlayOneShot (skladby[Random.Range (0, skladby.Length)]);
		}
		Invoke ("dalsia_skladba", DLZKA_SKLADBY);
	}
}
