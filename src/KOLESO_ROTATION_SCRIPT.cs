using UnityEngine;

/// <summary>
/// The wheel of fortune's disc. roztoc() starts a spin with a random strength: rotating_timer is
/// both the speed (half a degree per unit each fixed step) and the time left, as it drops by 0.25 a
/// step the wheel slows and stops after rotating_timer / 15 seconds, which is also how long
/// SOUND_MANAGER.koleso_rolling plays the rolling sound. When it stops, the segment under the
/// pointer (segment i spans i*360/n to (i+1)*360/n degrees of turn) wins vyhry[i]: it is added to
/// WHEEL_OF_FORTUNE_MANAGER.total_koleso_vyhra and shown. After the first spin one extra spin is
/// offered for an ad (ACTION_EXTRA_WOF_SPIN); after the extra one, or if it is declined
/// (SLOTS.end_wos), the game ends and pays the total.
/// </summary>
public class KOLESO_ROTATION_SCRIPT : MonoBehaviour {

	public float rotating_timer = 0;

	// prizes of the segments, clockwise from the pointer
	public int[] vyhry = new int[] { 100, 250, 500, 1000, 150, 300, 750, 2000 };

	// degrees turned so far, 0 to 360
	private float uhol = 0;

	/// <summary>
	/// Starts a spin unless the wheel is already turning: covers the start button with its dark
	/// copy and plays the rolling sound for the length of the spin.
	/// </summary>
	public void roztoc () {
		if (rotating_timer > 0) {
			return;
		}
		rotating_timer = Random.Range (30f, 60f);
		Button.setAllButtonsInMainHangarActive ("button_wheel_start_spin_dark", true);
		ALL.SOUND_MANAGER_LINK.koleso_rolling ();
	}

	void FixedUpdate () {
		if (rotating_timer > 0) {
			float krok = rotating_timer * 0.5f;
			transform.Rotate (new Vector3 (0, 0, -krok));
			uhol = (uhol + krok) % 360f;
			rotating_timer -= 0.25f;
			if (rotating_timer <= 0) {
				rotating_timer = 0;
				zastavene ();
			}
		}
	}

	// The wheel has stopped: the segment's prize goes to the round's total.
	void zastavene () {
		int segment = (int)(uhol / (360f / vyhry.Length)) % vyhry.Length;

		WHEEL_OF_FORTUNE_MANAGER wm = FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER> ();
		wm.total_koleso_vyhra += vyhry[segment];
		wm.refresh_wheel_vyhry_info (wm.total_koleso_vyhra);
		ALL.SOUND_MANAGER_LINK.zvuk_koleso_reward_money = true;

		// The first stop offers one extra spin through an ad; the second ends the round.
		if (!wm.extra_spin_fow_adv_trigered) {
			wm.extra_spin_fow_adv_trigered = true;
			Invoke ("delayed_extra_spin", 1.4f);
		} else {
			Invoke ("delayed_end", 1.4f);
		}
	}

	public void delayed_extra_spin () {
		ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		GameObject.Find ("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state> ().state = 1;
		GameObject.Find ("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
	}

	public void delayed_end () {
		ALL.SLOTS_LINK.end_wos ();
	}
}
