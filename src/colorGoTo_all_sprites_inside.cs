using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Ends a minigame: once enabled, every sprite and text inside the object fades to transparent over
/// half a second (30 fixed steps) and then the whole object is destroyed, which also removes its
/// "minigame" tag from the scene.
/// </summary>
public class colorGoTo_all_sprites_inside : MonoBehaviour {

	const int KROKOV = 30;

	private int krok = 0;
	private List<SpriteRenderer> sprity;
	private List<float> sprity_alfa;
	private List<TextMesh> texty;
	private List<float> texty_alfa;

	void FixedUpdate () {
		if (sprity == null) {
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

		krok++;
		float zostava = Mathf.Max (0f, 1f - (float)krok / KROKOV);
		Color c;
		for (int i = 0; i < sprity.Count; i++) {
			if (sprity[i] == null) continue;
			c = sprity[i].color;
			c.a = sprity_alfa[i] * zostava;
			sprity[i].color = c;
		}
		for (int i = 0; i < texty.Count; i++) {
			if (texty[i] == null) continue;
			c = texty[i].color;
			c.a = texty_alfa[i] * zostava;
			texty[i].color = c;
		}

		if (krok >= KROKOV) {
			Destroy (gameObject);
			enabled = false;
		}
	}
}
