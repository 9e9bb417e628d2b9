/*
 * Plays a coin-toss guess over up to four paid rounds, with one extra throw after the first loss.
 * hod_coinu throws the physics coin, stores the pick and starts the check_dopad countdown.
 * FixedUpdate waits until the coin settles and reads the upper face. It then advances the prize
 * marker on dicewin_selected, schedules delayed_extra_dice or ends the game, and end_game pays the
 * label that marker's state points to.
 */
using UnityEngine;
using UnityEngine.UI;

public class COIN_MANAGER : MonoBehaviour {

	/// <summary>
	/// pos1 is the coin's position at the latest physics step and _pos1 the one before, compared in
	/// FixedUpdate to spot a coin at rest.
	/// </summary>
	private Vector3 pos1;
	private Vector3 pos2;
	private Vector3 _pos1;
	private Vector3 _pos2;

	/// <summary>
	/// Physics steps left before the throw is judged; it is positive while a throw is in progress.
	/// </summary>
	public int check_dopad = 0;


	Color cc;

	int last_choose = -1; // 0 = paros, 1 = nepaross

	/// <summary>
	/// Set on the first loss and never cleared in this class, so only one loss gets an extra throw.
	/// </summary>
	bool used_second_dicetry = false;

	void Awake() {
		
			// Half the time the coin starts flipped half a turn about x, so neither face is always
			// up.
			if (Random.Range (0, 100) < 50) {
				GameObject.Find ("coin").transform.eulerAngles += ALL.newVector3 (180, 0, 0);
				
			}

			GameObject.Find ("vyhry_txt1").GetComponent<TextMesh> ().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_COINS_WIN_1_MULTIPLIER));
			GameObject.Find ("vyhry_txt2").GetComponent<TextMesh> ().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_COINS_WIN_2_MULTIPLIER));
			GameObject.Find ("vyhry_txt3").GetComponent<TextMesh> ().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_COINS_WIN_3_MULTIPLIER));
			GameObject.Find ("vyhry_txt4").GetComponent<TextMesh> ().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_COINS_WIN_4_MULTIPLIER));

	}

	public void hod_coinu(int type, float multiplier = 1f) { // 0 = paros, 1 = nepaross 

		// Sideways force is random on x and z, and upward force is 500 to under 1000 scaled by
		// multiplier, so a rethrow at 0.3 is much lower.
		GameObject.Find ("coin").GetComponent<Rigidbody>().AddForce (Random.Range (-150f, 150f) * 3.25f, Random.Range (200, 400) * 2.5f * multiplier, Random.Range (-150f, 150f) * 3.25f);
		GameObject.Find ("coin").GetComponent<Rigidbody>().AddTorque (Random.Range (-360f, 360f) *10f, Random.Range (-360, 360) * 10, Random.Range (-360f, 360f) *10f);


	    check_dopad = 280;
		pos1 = GameObject.Find ("coin").transform.localPosition;

		last_choose = type;


		Button.setAllButtonsInMainHangarActive ("button_odd_numbers_dark", true);
		Button.setAllButtonsInMainHangarActive ("button_even_numbers_dark", true);

		cc = GameObject.Find ("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
		cc.a = 0.92f;
		GameObject.Find ("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;


		cc = GameObject.Find ("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
		cc.a = 0.92f;
		GameObject.Find ("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;


		// Both choice overlays go to 0.92 alpha; then a pick of 0 sets the odd overlay to 0.5, and
		// any other pick sets the even one.
		if (last_choose == 0) {

			cc = GameObject.Find ("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
			cc.a = 0.5f;
			GameObject.Find ("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;


		} else  {

			cc = GameObject.Find ("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
			cc.a = 0.5f;
			GameObject.Find ("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;


		}



			GameObject.Find ("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;

	}


	public void makeExtraTossRoll() {

		GameObject.Find ("COIN_CAMERA").GetComponent<Camera>().enabled = true;

		Button.setAllButtonsInMainHangarActive ("button_odd_numbers_dark", false);
		Button.setAllButtonsInMainHangarActive ("button_even_numbers_dark", false);
	}


	void FixedUpdate() {

		if (check_dopad > 0) {

			_pos1 = pos1;
			_pos2 = pos2;

			pos1 = GameObject.Find ("coin").transform.localPosition;

			// Each step costs 1, plus 25 more when the position check finds no movement, so a coin
			// at rest from the start ends the 280-step count in 11 steps (11 × 26 = 286).
			check_dopad --;

			if ((pos1 == _pos1) && (pos2 == _pos2)) {
		
				check_dopad -= 25;
			}


		// Nested in the countdown block, so the throw is judged once, on the step the count first
		// reaches zero or below.
		if (check_dopad <= 0) {


			// Only a coin below y = -29.1 counts as landed; otherwise it is thrown again with the
			// same pick at 0.3 strength.
			if (GameObject.Find ("coin").transform.localPosition.y < -29.1f) { // vyhra

				Instantiate  (ALL.SLOTS_LINK.reward_jackpot_prefab_coin_drop, GameObject.Find ("coin").transform.position - ALL.newVector3(0, 0.95f, 0), new Quaternion () );

				float highest = 0;
				float cislo = 0;
				float distance = 0;

				// The face marker farther from a point far below is the upper face, so highest
				// ends as 1 or 2; with cislo at 0 the parity tests depend on highest alone.
				for (int i = 1; i <= 2; i++) {
					if (distance < Vector3.Distance (GameObject.Find ("coin").transform.Find ("side" + i).transform.position, new Vector3 (0, -1000, 0))) {
						distance = Vector3.Distance (GameObject.Find ("coin").transform.Find ("side" + i).transform.position, new Vector3 (0, -1000, 0));
						highest = i;
					}	
				}


				float extra_adjust = 0;

				if ((highest + cislo) %2  == 0) {
					extra_adjust = 4.25f;
				}

				ALL.pom_obj = (GameObject)Instantiate  ((Camera.main.GetComponent<SLOTS>().reward_boom_prefab), new Vector3( 1 + extra_adjust, -2, -78.5f), new Quaternion () );

				if (extra_adjust == 0)
					ALL.pom_obj.GetComponent<TextMesh>().text = "LIBERTY";
				else
					ALL.pom_obj.GetComponent<TextMesh>().text = "  EAGLE";



				ALL.pom_obj.GetComponent<SelfDestroyTimer> ().odpocet = 250;
				ALL.pom_obj.GetComponent<UpAndFade> ().alpha_multiply = 0.75f;
				ALL.pom_obj.GetComponent<UpAndFade> ().move_up = 0;
				ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().fontSize = 350;
				ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().color = Color.white;



				// A pick of 0 wins on side 1 (LIBERTY) and a pick of 1 on side 2 (EAGLE); a win
				// moves dicewin_selected one step and highlights the prize label for that step.
				if ((last_choose == 0 && ((highest + cislo) %2 != 0)) || (last_choose == 1 && ((highest + cislo) %2 == 0))) { // hraca vyhra alebo nie

					Button.setAllButtonsInMainHangarActive ("button_odd_numbers_dark", false);
					Button.setAllButtonsInMainHangarActive ("button_even_numbers_dark", false);
				
					GameObject.Find("dicewin_selected").GetComponent<goTo2>().state++;

					GameObject.Find ("vyhry_txt1").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f;
					GameObject.Find ("vyhry_txt2").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f;
					GameObject.Find ("vyhry_txt3").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f; 
					GameObject.Find ("vyhry_txt4").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f; 

					if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 1) {
						GameObject.Find ("vyhry_txt1").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);
					} else if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 2) {
						GameObject.Find ("vyhry_txt2").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);
					} else if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 3) {
						GameObject.Find ("vyhry_txt3").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);
					} else if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4) {
						GameObject.Find ("vyhry_txt4").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);
					}


					// The fourth win pays straight away through end_game.
					if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4) {// hraci final

			
						end_game_suc_delayed();
					}


					GameObject.Find ("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find ("button_dice_end_dark").GetComponent<BoxCollider>().enabled = false;

				}

				else { // hrac prehral

					// The first loss schedules delayed_extra_dice after 1.4 s, and the second ends
					// the game unpaid after the same delay.
					if (!used_second_dicetry) {


						used_second_dicetry = true;

						this.Invoke("delayed_extra_dice", 1.4f);

					} else {
						this.Invoke("end_game_suc_failed", 1.4f);

					}


					GameObject.Find ("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;

				}



			} else { // znova hod

				hod_coinu(last_choose, 0.3f);
			}
		}
		}
	}

	public void end_game_suc_delayed() {

		end_game (true);
	}
	public void end_game_suc_failed() {

		end_game (false);
	}

	/// <summary>
	/// The payout is the label text picked by dicewin_selected's state, parsed as an integer; the
	/// fade and camera switch-off happen in both outcomes.
	/// </summary>
	public void end_game(bool successfull = false) {

		if (successfull) {

			ALL.FX_MANAGER_LINK.dice_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.dice_game_reward_fx_cislo = GameObject.Find ("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh>().text;

			PlayerPrefs.SetInt ("money", (PlayerPrefs.GetInt("money") + int.Parse ( GameObject.Find ("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh> ().text ) ) );

			SLOTS.refresh_money ();

		ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
}
		GameObject.Find ("COIN_GAME").GetComponent<colorGoTo_all_sprites_inside> ().enabled = true;
		GameObject.Find ("COIN_CAMERA").GetComponent<Camera>().enabled = false;

}


	/// <summary>
	/// Blurs the scene, hides the coin camera and sets ACTION_EXTRA_DICE to scale state 1;
	/// makeExtraTossRoll is the call that turns the camera back on and removes the choice overlays.
	/// </summary>
	public void delayed_extra_dice() {

		ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		GameObject.Find ("COIN_CAMERA").GetComponent<Camera>().enabled = false;
		GameObject.Find ("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 1;
	}
}
