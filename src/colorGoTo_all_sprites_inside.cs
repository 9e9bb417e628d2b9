using UnityEngine;

/// <summary>
/// Ends a minigame: once enabled, every sprite and text inside the object fades to transparent over
/// half a second (30 fixed steps) and then the whole object is destroyed, which also removes its
/// "minigame" tag from the scene. The fade is FX_FADE_IN_OUT_ALL's, started fully shown and fading out.
/// </summary>
public class colorGoTo_all_sprites_inside : FX_FADE_IN_OUT_ALL {

	void Awake () {
		KROK = 1f / 30;
		viditelnost = 1f;
		FADE_OUT_everything_inside_start = true;
	}
}
