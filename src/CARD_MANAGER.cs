/*
 * Plays a four-round red-or-black card guess. Start deals a hidden value per deck and prints the
 * four prize labels. Each pick goes through farba_vybrana, which marks that round's deck, shows
 * the dark buttons and advances state. FixedUpdate waits for the deck object to be destroyed and
 * calls vyhra_showed to highlight a label. It then pays out, ends the game or passes state to
 * cards_selected for the next round.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CARD_MANAGER : MonoBehaviour {

	public int state = 0; // 0 = prvy vyber farby, 1 = druhy..

	public Sprite[] cards;

	/// <summary>
	/// One value from 0 to 3 per deck. Only its parity counts, and a pick loses when the parity
	/// equals it, so with two even and two odd values each round starts at a 50% chance.
	/// </summary>
	public List<int> farby; // list farieb

	/// <summary>
	/// The deck of the round in play; _obj is raised with it so FixedUpdate knows a reveal is
	/// pending.
	/// </summary>
	private GameObject obj;
	private bool _obj = false;

	private int last_selected_color = -1; // 0 = red, 1 = black

	// Use this for initialization
	void Start () {
	
		farby = new List<int>();

		for (int i = 0; i < 4; i++) {
			farby.Add( Random.Range ( 0, 4) );

			// The sprite index is the inverse of the parity: a value of 3 (odd) shows cards[0],
			// and a pick of 0 then wins because 1 differs from 0.
			GameObject.Find ("CARD_DECK_" + (1 + i) ).transform.Find("undercard").GetComponent<SpriteRenderer>().sprite = cards[(farby[i] + 1) % 2];
		}

		// Each prize is the stored risk level times its round multiplier; end_game parses these
		// texts back to pay, so they must stay plain integers.
		GameObject.Find ("vyhry_txt1").GetComponent<TextMesh>().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_CARDS_WIN_1_MULTIPLIER));
		GameObject.Find ("vyhry_txt2").GetComponent<TextMesh>().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_CARDS_WIN_2_MULTIPLIER));
		GameObject.Find ("vyhry_txt3").GetComponent<TextMesh>().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_CARDS_WIN_3_MULTIPLIER));
		GameObject.Find ("vyhry_txt4").GetComponent<TextMesh>().text = ("" + (PlayerPrefs.GetInt ("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_CARDS_WIN_4_MULTIPLIER));
	}

	// zacala nova igra zo 4, dostali sme info o farbe ktoru sme si vybrali 
	public void farba_vybrana(int farba) {

		last_selected_color = farba; // 0  - red, 1 black

		if (state == 0) {
			obj = GameObject.Find ("CARD_DECK_1");
		} else if (state == 1) {
			obj = GameObject.Find ("CARD_DECK_2");
		} else if (state == 2) {
			obj = GameObject.Find ("CARD_DECK_3");
		} else if (state == 3) {
			obj = GameObject.Find ("CARD_DECK_4");
		}
		_obj = true;


		if (farba == 0) { // cervena vybrana


			ALL.pom_color  = GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.35f;
			GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

			ALL.pom_color = GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.9f;
			GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

		} else { // cierna vybrana

			ALL.pom_color = GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.9f;
			GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;

			ALL.pom_color = GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer>().color;
			ALL.pom_color.a = 0.35f;;
			GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer>().color = ALL.pom_color;
		}


			GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("button_red_dark").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("button_black_dark").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("button_stop_dark").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("button_stop_dark").GetComponent<BoxCollider>().enabled = true;
		
			obj.GetComponent<FX_CONTINUITY>().enabled = true;

    		// 40% na swap farby v pripade ze sme dali na tu co nieje v rozlosovani farieb
		if (farby[state] % 2 == last_selected_color)
			if (Random.Range(0, 100) < 40) {

				// When the hidden value would make the pick lose, this 40% roll gives it the
				// winning parity and redraws the sprite, so a round is won 70% of the time (0.5 +
				// 0.5 × 0.4).
				farby[state] = (last_selected_color + 1) % 2;
				GameObject.Find ("CARD_DECK_" + (state+1) ).transform.Find ("undercard").GetComponent<SpriteRenderer>().sprite = cards[(farby[state] + 1) % 2];

			}

			// After this, state is one past the round just played, which is why FixedUpdate reads
			// farby[state - 1].
			state ++;
	}

	public void end_game(bool successfull = false) {

		// When FixedUpdate calls this with true, state is 4, so the payout is vyhry_txt4's number
		// added to the stored money.
		if (successfull) {

			ALL.FX_MANAGER_LINK.cards_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.cards_game_reward_fx_cislo = GameObject.Find ("vyhry_txt" + (state)).GetComponent<TextMesh>().text;

			PlayerPrefs.SetInt ("money", (PlayerPrefs.GetInt("money") + int.Parse ( GameObject.Find ("vyhry_txt" + (state)).GetComponent<TextMesh> ().text ) ) );

			SLOTS.refresh_money ();

			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
		}


		GameObject.Find ("CARDS_GAME").GetComponent<colorGoTo_all_sprites_inside> ().enabled = true;


		GameObject.Find ("button_red").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("button_black").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("button_cards_end").GetComponent<BoxCollider>().enabled = false;
	}

	public void vyhra_showed() {

		// Every label goes back to light gray, (3·white + black)/4 = (0.75, 0.75, 0.75, 1), before
		// the one for state is highlighted.
		GameObject.Find ("vyhry_txt1").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f;
		GameObject.Find ("vyhry_txt2").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f;
		GameObject.Find ("vyhry_txt3").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f; 
		GameObject.Find ("vyhry_txt4").GetComponent<TextMesh>().color = ((Color.white * 3f) + (Color.black)) / 4f; 

		// Called before FixedUpdate judges the pick, so the label of the round just played lights
		// up even when that round is lost.
		if (state == 1) {
			GameObject.Find ("vyhry_txt1").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);
		} else if (state == 2) {
			GameObject.Find ("vyhry_txt2").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);
		} else if (state == 3) {
			GameObject.Find ("vyhry_txt3").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);
		} else if (state == 4) {
			GameObject.Find ("vyhry_txt4").GetComponent<TextMesh> ().color = ((Color.yellow + Color.green) / 2f);


			Button.setAllButtonsInMainHangarActive ("button_red_dark", false);
			Button.setAllButtonsInMainHangarActive ("button_black_dark", false);
			Button.setAllButtonsInMainHangarActive ("button_stop_dark", false);
			Button.setAllButtonsInMainHangarActive ("button_red", false);
			Button.setAllButtonsInMainHangarActive ("button_black", false);

		}

		// After rounds 1 to 3 the next deck's shine effect is switched on.
		if (state == 1) {

			GameObject.Find ("CARD_DECK_2").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
		} else if (state == 2) {
			GameObject.Find ("CARD_DECK_3").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
		} else if (state == 3) {
			GameObject.Find ("CARD_DECK_4").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
		}



	}

	void FixedUpdate() {

		// Unity reports a destroyed object as null, which marks the end of the reveal; clearing
		// _obj makes this block run once per pick.
		if (_obj)
			if (obj == null) {
				_obj = false;

				GameObject.Find ("button_red_dark").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find ("button_red_dark").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("button_black_dark").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find ("button_black_dark").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("button_stop_dark").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find ("button_stop_dark").GetComponent<BoxCollider>().enabled = false;

				vyhra_showed();


		


				// A parity different from the pick wins. The fourth win pays, a matching parity in
				// any round ends the game unpaid, and other wins hand state to cards_selected.
				if (state == 4 && farby [state - 1] % 2 != last_selected_color) {
			
					(FindObjectOfType (typeof(CARD_MANAGER)) as CARD_MANAGER).end_game (true);
				} else {
					if (farby [state - 1] % 2 == last_selected_color) {
						(FindObjectOfType (typeof(CARD_MANAGER)) as CARD_MANAGER).end_game ();
					} else { 
						GameObject.Find("cards_selected").GetComponent<goTo2>().state = state;
					}
				}


			}
	}
}
