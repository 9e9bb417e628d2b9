using UnityEngine;

/// <summary>
/// Second click recorder: the drag state for the lobby row (klik_first, klik_down, myPosition) and
/// the quick tap for buttons with require_press_and_fast_release. It sits on the Main Camera, where
/// its Update counts the frames a press is held; everything a frame reads is worked out from Input
/// in the getters, so the order of updates within a frame does not matter.
/// </summary>
public class SystemZaznamenaniaKliknutia2 : MonoBehaviour {

	// A press released after at most this many frames (a quarter of a second) is a quick tap.
	const int RYCHLY_KLIK_SNIMKOV = 15;

	/// <summary>
	/// Frames the current (or last) press has been held.
	/// </summary>
	public static int click_down_and_up_fast_timer;

	// set when the game clears the quick tap; a new press forgets it
	static bool zabudnuty_klik;

	void Update () {
		// A new press starts a new count and may be a new quick tap.
		if (Input.GetMouseButtonDown (0)) {
			click_down_and_up_fast_timer = 0;
			zabudnuty_klik = false;
		}
		if (Input.GetMouseButton (0)) {
			click_down_and_up_fast_timer++;
		}
	}

	/// <summary>
	/// Screen position of a quick tap in the frame it comes up, else Vector2.zero. Setting it to
	/// Vector2.zero clears that tap, so buttons reached later in the same frame do not take it.
	/// </summary>
	public static Vector2 click_down_and_up_fast {
		get {
			// The release frame has the button up, so Update never counts it: the count read here
			// is the same before and after Update runs in that frame.
			if (!zabudnuty_klik && Input.GetMouseButtonUp (0) && click_down_and_up_fast_timer <= RYCHLY_KLIK_SNIMKOV) {
				return Input.mousePosition;
			}
			return Vector2.zero;
		}
		set {
			zabudnuty_klik = (value == Vector2.zero);
		}
	}

	/// <summary>
	/// True in the first frame of a press.
	/// </summary>
	public static bool klik_first {
		get { return Input.GetMouseButtonDown (0); }
	}

	/// <summary>
	/// True while the button is held.
	/// </summary>
	public static bool klik_down {
		get { return Input.GetMouseButton (0); }
	}

	/// <summary>
	/// Current pointer position on the screen.
	/// </summary>
	public static Vector2 myPosition {
		get { return Input.mousePosition; }
	}
}
