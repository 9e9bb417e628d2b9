/*
 * Shows the seven-day bonus window, marking past days as done, the current day as open with
 * particles and icon, and later days as covered. Start makes sure the stored day is at least 1 and
 * resets the rate window's position.
 */
using UnityEngine;

public class DAILY_BONUS_SCRIPT : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// A new player's daily cycle starts at day 1, as day 7 sets it back to 1.
		if (PlayerPrefs.GetInt ("current daily bonus") == 0)
			PlayerPrefs.SetInt ("current daily bonus", 1);
		set_default_visual ();
	}
	
	void FixedUpdate () {
	
	}
		



	/// <summary>
	/// Puts the rate window back at goTo2 state 0 and places it at list_of_pos[0] at once.
	/// </summary>
	public static void set_default_visual() {

		GameObject.Find ("rate_game_window").GetComponent<goTo2>().state = 0;
		GameObject.Find ("rate_game_window").transform.localPosition = GameObject.Find ("rate_game_window").GetComponent<goTo2>().list_of_pos[GameObject.Find ("rate_game_window").GetComponent<goTo2>().state];

	}
	public static void open_daily_window() {

		GameObject.Find ("daily_bonus_window").GetComponent<goTo2>().state = 1;

		ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;


		// For a stored day of 3, days 1 and 2 get the dark cover and done mark. Day 3 is uncovered
		// with its particles and icon, and days 4 to 7 keep the lighter cover with colliders on.
		for (int i = 1; i <= 7; i++) {

			GameObject.Find ("daily_bonus_window").transform.Find ("FX_" + i).GetComponent<ParticleSystem>().enableEmission = false;

			if (i == PlayerPrefs.GetInt("current daily bonus")) {
				GameObject.Find ("daily_bonus_window").transform.Find ("FX_" + i).GetComponent<ParticleSystem>().enableEmission = true;
				GameObject.Find ("aimer_" + i).transform.Find("iconka").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("aimer_" + i).transform.Find("iconka").GetComponent<FX_CONTINUITY>().enabled = true;
			} else {
				GameObject.Find ("aimer_" + i).transform.Find("iconka").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find ("aimer_" + i).transform.Find("iconka").GetComponent<FX_CONTINUITY>().enabled = false;
			}

			GameObject.Find ("db_" + i).GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("db_" + i).GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("db_" + i).GetComponent<SpriteRenderer>().color = ((Color.black * 2f) + (ALL.COLOR_BLACK_EMPTY*3f)) / 5f;
			 GameObject.Find ("db_" + i + "_done").GetComponent<SpriteRenderer>().enabled = false;

			if (i <= PlayerPrefs.GetInt ("current daily bonus")) {
				GameObject.Find ("db_" + i).GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("db_" + i).GetComponent<SpriteRenderer>().enabled = false;

				// Runs for every day up to the current one, so the last copy, from
				// visual_look_daily of the current day, is the click action the background keeps.
				GameObject.Find ("daily_bonus_window").transform.Find ("bg").GetComponent<Button> ().akciaPoKliknuti = GameObject.Find ("visual_look_daily_" + i).transform.Find ("bg").GetComponent<Button> ().akciaPoKliknuti;

			}

			if (i < PlayerPrefs.GetInt ("current daily bonus")) {
				GameObject.Find ("db_" + i).GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("db_" + i).GetComponent<SpriteRenderer>().color = ((Color.black * 4f) + (ALL.COLOR_BLACK_EMPTY*1f)) / 5f;
				GameObject.Find ("db_" + i + "_done").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
	
	}
}
