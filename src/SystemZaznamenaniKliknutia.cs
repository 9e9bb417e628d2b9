using UnityEngine;

/// <summary>
/// Click recorder for every Button. A tap is the mouse (finger) going down in one frame and up in a
/// later one; the click is "current" in the frame it comes up, and its position is the one where it
/// went down. It sits on the Main Camera so the press is seen every frame; the getters read Input
/// themselves, so the order in which components update within a frame does not matter.
/// </summary>
public class SystemZaznamenaniKliknutia : MonoBehaviour {

	// screen position where the last press started
	static Vector3 zaznamenana_pozicia;

	void Update () {
		zaznamenaj ();
	}

	static void zaznamenaj () {
		// Same result however often it runs in one frame: only the frame of the press writes.
		if (Input.GetMouseButtonDown (0)) {
			zaznamenana_pozicia = Input.mousePosition;
		}
	}

	/// <summary>
	/// True in the frame the tap completes (the button comes up).
	/// </summary>
	public static bool isCurrentClickClicked () {
		zaznamenaj ();
		return Input.GetMouseButtonUp (0);
	}

	/// <summary>
	/// Screen position of the recorded tap: where it went down, even if the finger moved since.
	/// </summary>
	public static Vector3 zaznamenanyKlikNaNejakejPozicii () {
		zaznamenaj ();
		return zaznamenana_pozicia;
	}
}
