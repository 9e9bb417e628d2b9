using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fades every sprite and text inside the object in when it appears. Once
/// FADE_OUT_everything_inside_start is set (a hint's close button does that) they all fade out and
/// the object is destroyed, which lets the next hint show. A full fade takes 20 fixed steps.
/// </summary>
public class FX_FADE_IN_OUT_ALL : MonoBehaviour {

	public bool FADE_OUT_everything_inside_start;

	protected float KROK = 0.05f;

	private bool pripravene;
	protected float viditelnost = 0f;
	private List<SpriteRenderer> sprity;
	private List<float> sprity_alfa;
	private List<TextMesh> texty;
	private List<float> texty_alfa;

	void FixedUpdate () {
		if (!pripravene) {
			priprav ();
		}

		if (FADE_OUT_everything_inside_start) {
			viditelnost -= KROK;
		} else if (viditelnost < 1f) {
			viditelnost = Mathf.Min (1f, viditelnost + KROK);
		}

		nastav_alfu (Mathf.Max (0f, viditelnost));

		if (FADE_OUT_everything_inside_start && viditelnost <= 0f) {
			Destroy (gameObject);
			enabled = false;
		}
	}

	// Takes each sprite's and text's own alpha as its full visibility.
	void priprav () {
		pripravene = true;
		sprity = new List<SpriteRenderer> (GetComponentsInChildren<SpriteRenderer> ());
		sprity_alfa = new List<float> ();
		for (int i = 0; i < sprity.Count; i++) {
			sprity_alfa.Add (sprity[i].color.a);
		}
		texty = new List<TextMesh> (GetComponentsInChildren<TextMesh> ());
		texty_alfa = new List<float> ();
		for (int i = 0; i < texty.Count; i++) {
			texty_alfa.Add (texty[i].color.a);
		}
	}

	void nastav_alfu (float nasobok) {
		Color c;
		for (int i = 0; i < sprity.Count; i++) {
			if (sprity[i] == null) continue;
			c = sprity[i].color;
			c.a = sprity_alfa[i] * nasobok;
			sprity[i].color = c;
		}
		for (int i = 0; i < texty.Count; i++) {
			if (texty[i] == null) continue;
			c = texty[i].color;
			c.a = texty_alfa[i] * nasobok;
			texty[i].color = c;
		}
	}
}
