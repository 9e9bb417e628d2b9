/*
 * Turns taps into game actions. Every button in the scene runs this Update each frame. Once the
 * shared gates are open, it casts a ray from the main camera through the recorded tap. Only the
 * button whose own collider is hit first acts. That button plays its press effect, starts the
 * shared press cooldown, logs the tap and runs the switch case named by its action string. The
 * cases drive the lobby, the slot machine, the shop, ad rewards, minigames and daily bonuses,
 * mostly through PlayerPrefs and scene objects found by name. prepare_world is the shared way from
 * the lobby into a machine.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public partial class Button : MonoBehaviour
{
	// Tap path of Update: the action string the switch runs, and the per-button switches read
	// before it.
	public string akciaPoKliknuti = "";
	/// <summary>
	/// Set to this button's current action just before the switch runs, so during the switch it
	/// already equals akciaPoKliknuti. Its previous value moves down into lastAkciaPoKliknuti2.
	/// </summary>
	public string lastAkciaPoKliknuti;
	/// <summary>
	/// The action from one acting press earlier than lastAkciaPoKliknuti. It stays null until this
	/// button has acted twice.
	/// </summary>
	public string lastAkciaPoKliknuti2;
	// A button that the scene holds is one that acts: every case of the switch needs it on, and
	// an off button only records the press in stlacene_doplna.
	public bool onOffClick = true;
	/// <summary>
	/// Set to true by a press on a button whose onOffClick is off, instead of running the switch.
	/// Update never sets it back to false.
	/// </summary>
	public bool stlacene_doplna;
	/// <summary>
	/// When true, this button skips the whole tap check, including the ball reset below, so it
	/// cannot be pressed at all.
	/// </summary>
	public bool tlacitkoVypnute;
	/// <summary>
	/// Picks which click source counts. With it off,
	/// SystemZaznamenaniKliknutia.isCurrentClickClicked must be true. With it on,
	/// SystemZaznamenaniaKliknutia2.click_down_and_up_fast must be nonzero. In both cases the ray
	/// uses the first system's recorded position.
	/// </summary>
	public bool require_press_and_fast_release;
	/// <summary>
	/// Ball buttons clear triggered at the start of the first Update that passes the gates. After a
	/// press, that is the frame the 30-frame cooldown runs out.
	/// </summary>
	public bool isBall;
	/// <summary>
	/// Flipped by every acting press (false to true, true to false). Other code can set it directly
	/// through setTriggered.
	/// </summary>
	public bool triggered;
	/// <summary>
	/// When set, the button shrinks briefly on every hit, including presses that only record
	/// stlacene_doplna.
	/// </summary>
	public bool press_animation;
	/// <summary>
	/// The scale saved by press_animation_go, restored 0.1 s later by press_animation_back.
	/// </summary>
	Vector3 press_animation_scale;

	/// <summary>
	/// Cached once in Start. Update calls cam.ScreenPointToRay on every detected click.
	/// </summary>
	public Camera cam;
	/// <summary>
	/// Kept as fields rather than locals. Each frame's tap overwrites ray and hit, and only the
	/// collider test below reads hit.
	/// </summary>
	public Ray ray;
	public RaycastHit hit;

	// Gates shared by every button. ALL.Awake switches ENABLE_ALL_BUTTONS on, ALL.Update counts
	// min_time_to_press_any_button_again down to 0 once a frame, and SLOTS counts
	// cas_uplynuty_od_kliknutia_na_nejake_tlacitko up from the last tap.
	public static bool ENABLE_ALL_BUTTONS;
	public static int min_time_to_press_any_button_again;
	/// <summary>
	/// When not empty, only a button whose action string contains this text can act. For example,
	/// with "start spin" set, the "start spin" button passes but "bet" does not. The acting button
	/// clears it.
	/// </summary>
	public static string NEXT_BUTTON_TO_BE_PRESSED = string.Empty;
	public static int cas_uplynuty_od_kliknutia_na_nejake_tlacitko;

	// "boost N" and the "ACTION … YES" cases keep the boost number and the time the ad was asked
	// for, read by the methods they invoke half a second later.
	public int pom_int;
	/// <summary>
	/// Taken from Time.realtimeSinceStartup, the same clock as the idle timer, so it keeps running
	/// even when Time.timeScale is changed.
	/// </summary>
	public float pom_time;

	// Space builder (Button.SpinAndSolarSystem.cs, Button.WorldPartsAndMissions.cs, Button.ShopAndOptions.cs); world_chosen_pokladanie and
	// koleso_je_pouzivane are also the gates of TOTAL_OPEN_OPTIONS (nothing placed, wheel idle).
	public static int CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD;
	public static GameObject current_visual_world_mid;
	public static GameObject current_visual_world_mid2;
	public static int solar_system_posuv_count;
	public int solar_system_max_world_index;
	public bool solar_system_bg_blackened;
	public GameObject last_clicked_spaceship;
	public string last_clicked_spaceship_element_types;
	public static int index_of_last_clicked_worldpart;
	public static Transform crafted_elements_button_where_showed_collect;
	public static GameObject last_selected_mission;
	public static string last_selected_mission_realy_used_elements;
	public string currently_buying_bazzar_item;
	public static string world_chosen_pokladanie = "";
	public bool koleso_je_pouzivane;
	public System.Collections.Generic.List<int> _stity;
	public int attacking_index;

	/// <summary>
	/// Unity calls Start before this object's first Update, so cam is set before any tap can be
	/// checked.
	/// </summary>
	void Start ()
	{
		cam = Camera.main;
	}

	/// <summary>
	/// Sets triggered directly. Update uses it both to reset ball buttons and to flip the flag on a
	/// press.
	/// </summary>
	public void setTriggered (bool t)
	{
		triggered = t;
	}

	// Short press effect: the button shrinks a little and comes back after 0.1 s.
	public void press_animation_go ()
	{
		// Saves the scale before shrinking, so press_animation_back can return the button to
		// exactly its earlier size.
		press_animation_scale = this.transform.localScale;
		// Scales all three axes to 90 %. For example, a scale of (1, 1, 1) becomes (0.9, 0.9, 0.9)
		// for 0.1 s.
		this.transform.localScale = press_animation_scale * 0.9f;
		// Invoke finds press_animation_back by its string name. Renaming that method would stop
		// the scale from coming back.
		Invoke ("press_animation_back", 0.1f);
	}

	void press_animation_back ()
	{
		this.transform.localScale = press_animation_scale;
	}

	// The way into a slot machine, the mirror of the lobby branch of
	// top_right_button_return_back: the world is kept for SLOTS.tick, the strategies and the
	// paytable, the reels are laid out for it, the lobby goes and the machine comes with its bet,
	// lines and money.
	public static void prepare_world (int world)
	{
		// Stores the chosen machine in the "world" pref, then mirrors it into
		// SLOTS_LINK.current_world for this run.
		PlayerPrefs.SetInt ("world", world);
		ALL.SLOTS_LINK.current_world = world;
		// The lobby tile of a world played once loses its "new" title.
		PlayerPrefs.SetInt ("LOBBY_WORLDS_open_world_" + world, 1);

		// The reel set of the machine is switched on before any screen changes, so the machine
		// shown next already has its reels.
		SPIN_STRATEGY_REELS.REELS_ENABLED_by_world (world);

		// Uses the overload that takes a GameObject. The lobby scroller and the title screen are
		// switched off and the game screen on.
		setAllButtonsInMainHangarActive (GameObject.Find ("button_home_posuvnik"), false);
		setAllButtonsInMainHangarActive (GameObject.Find ("tittle_screen"), false);
		setAllButtonsInMainHangarActive (GameObject.Find ("game_screen"), true);
		// the auto spin panel as the game shows it: the idle look, or the spins left while it runs
		setAllButtonsInMainHangarActive ("auto_spin_bg1", SLOTS.auto_spin_TODO == 0);
		// Exactly one of the two auto-spin panels ends up active, chosen by whether auto_spin_TODO
		// is above zero. The "auto spin" cases keep the same rule.
		setAllButtonsInMainHangarActive ("auto_spin_bg2", SLOTS.auto_spin_TODO > 0);
		// The lobby's world scroller, hourly wheel timer, its text and its effects are turned off,
		// so they do not keep running behind the machine.
		GameObject.Find ("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<WOF_HOURLY> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER> ().enabled = false;
		GameObject.Find ("txt_wheel_of_fortune_timer").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY> ().enabled = false;

		// bet and lines (max bet on: the bet of the level), money, the machine's bonus and
		// minigame buttons and the level bar
		SLOTS.max_bet_refresh (true);
		SLOTS.refresh_money ();
		SLOTS.refresh_action_bonuses ();
		ALL.SLOTS_LINK.refresh_show_minigames ();
		// Refreshes the level bar through the SLOTS instance on the main camera rather than
		// through ALL.SLOTS_LINK.
		Camera.main.GetComponent<SLOTS> ().refresh_experience ();
	}

	/// <summary>
	/// Runs on every Button every frame. The nested conditions below are gates, and all of them
	/// must pass before the raycast is done. Only the button hit by the ray goes on to the switch.
	/// </summary>
	void Update ()
	{
		// While ENABLE_ALL_BUTTONS is off, only buttons whose parent's name contains "TUTORIAL_"
		// keep going. A button with no parent is blocked.
		if (ENABLE_ALL_BUTTONS == false && (this.transform.parent == null || this.transform.parent.name.Contains ("TUTORIAL_") == false)) {
			return;
		}
		// The shared cooldown. An acting press sets it to 30 or more, and it must reach 0 again
		// before any button reacts. This keeps one tap from firing several buttons or repeating.
		if (min_time_to_press_any_button_again == 0) {
			// The scripted next-button rule. With nothing set, every button passes. Otherwise the
			// action string must contain the expected text.
			if (NEXT_BUTTON_TO_BE_PRESSED == string.Empty || akciaPoKliknuti.Contains (NEXT_BUTTON_TO_BE_PRESSED)) {
				{
					// A switched-off button stops here, so it neither resets ball state nor reads
					// clicks.
					if (tlacitkoVypnute == false) {

						// Ball buttons keep triggered for only one press. The flag is cleared here
						// before this frame's click is checked.
						if (this.isBall && this.triggered) { // turn off balls each spin
							this.setTriggered (false);
						}
						//asi nejdulezitejsi if. Tady se zjistuje, jesli se na tlacitko kliklo
						if ((SystemZaznamenaniKliknutia.isCurrentClickClicked () == true && this.require_press_and_fast_release == false) || (this.require_press_and_fast_release == true && SystemZaznamenaniaKliknutia2.click_down_and_up_fast != Vector2.zero)) {


							// The ray always uses the position recorded by
							// SystemZaznamenaniKliknutia, even when the fast press-and-release
							// source decided that a click happened.
							ray = cam.ScreenPointToRay (SystemZaznamenaniKliknutia.zaznamenanyKlikNaNejakejPozicii ());

							// The first collider within 1,000,000 units decides. A button covered
							// by another collider in front of it will not react.
							Physics.Raycast (ray, out hit, 1000000);

							// A tap on empty space leaves hit.collider null. That press is then
							// ignored by every button.
							if (hit.collider != null) {
								// Every Button raycasts the same tap, and only the one owning the
								// hit collider goes further.
								if (hit.collider.gameObject == this.gameObject) {
									// The shrink effect comes before the onOffClick check, so
									// buttons that only record the press still animate.
									if (press_animation) {
										press_animation_go ();
									}

									// Buttons with onOffClick off only record the press. They
									// start no cooldown, play no sound and run no switch case.
									if (this.onOffClick == false) {
										stlacene_doplna = true;
									} else {
										// Flips triggered on every acting press. A ball button
										// then keeps true until its reset at the top of Update.
										setTriggered (!this.triggered);
										// 30 frames of shared lockout before any button can act
										// again. Many cases below overwrite it with a longer or
										// shorter value.
										min_time_to_press_any_button_again = 30;
										// Restarts the shared count of time since the last tap at
										// zero.
										cas_uplynuty_od_kliknutia_na_nejake_tlacitko = 0;
										// The click sound is skipped while the reels spin. The
										// vibration request below is still set.
										if (SLOTS.spinning_in_progress == false) {
											Camera.main.GetComponent<SOUND_MANAGER>().zvuk_klik = true;
										}
										
										// Asks for a tap vibration. Cases that refuse to act while
										// spinning set this back to false in the same frame.
										SLOTS.tick_vibration = true;
										
										
										// Sends one analytics event per acting press. The category
										// is the product name plus version, and the action and
										// label are both "BUTTON_KLIK " plus the action string.
										Camera.main.GetComponent<SLOTS>()._GOOGLE_ANALYTICS.LogEvent ((Application.productName + Application.version), "BUTTON_KLIK " + akciaPoKliknuti, "BUTTON_KLIK " + akciaPoKliknuti, 1);
										

										
										// The pressed button fulfils the scripted next-button
										// request, so the request is cleared for all buttons.
										if (akciaPoKliknuti.Contains (NEXT_BUTTON_TO_BE_PRESSED)) {
											NEXT_BUTTON_TO_BE_PRESSED = string.Empty;
										}
										
										
										// Shifts the history down by one before the current action
										// is stored.
										this.lastAkciaPoKliknuti2 = this.lastAkciaPoKliknuti;
										this.lastAkciaPoKliknuti = akciaPoKliknuti;
										

										
										
										// Stamps SLOTS.necinnost_hraca_timer with the current real
										// time on every acting press.
										SLOTS.necinnost_hraca_timer = Time.realtimeSinceStartup;
										
										
										// Matching is on the exact action string. A case that is
										// listed nowhere does nothing after the bookkeeping above.
										switch (akciaPoKliknuti) {
											
										case "open_world_0":
										case "open_world_1":
										case "open_world_2":
										case "open_world_3":
										case "open_world_4":
										case "open_world_5":
										case "open_world_6":
										case "open_world_7":
										case "open_world_8":
										case "open_world_9":
										case "open_world_10":
										case "open_world_11":
										case "open_world_12":
										case "open_world_13":
										case "open_world_14":
										case "open_world_15":
										case "open_world_16":
										case "open_world_17":
										case "open_world_18":
										case "open_world_19":
										case "open_world_20":
										case "open_world_21":
										case "open_world_22":
										case "open_world_23":
										case "open_world_24":
										case "open_world_25":
										case "open_world_26":
										case "open_world_27":
										case "open_world_28":
										case "open_world_29":
										case "open_world_30":
										case "open_world_31":
										case "open_world_32":
										case "open_world_33":
										case "open_world_34":
										case "open_world_35":
										case "open_world_36":
										case "open_world_37":
										case "open_world_38":
										case "open_world_39":
										case "open_world_40":
										case "open_world_41":
										case "open_world_42":
										case "open_world_43":
										case "open_world_44":
										case "open_world_45":
										case "open_world_46":
										case "open_world_47":
										case "open_world_48":
										case "open_world_49":
										case "open_world_50":
										case "open_world_51":
										case "open_world_52":
										case "open_world_53":
										case "open_world_54":
										case "open_world_55":
										case "open_world_56":
										case "open_world_57":
										case "open_world_58":
										case "open_world_59":
										case "open_world_60":
										case "open_world_61":
										case "open_world_62":
										case "open_world_63":
										case "open_world_64":
										case "open_world_65":
										case "open_world_66":
										case "open_world_67":
										case "open_world_68":
										case "open_world_69":
										case "open_world_70":
											{
												//vstup do world
												if (GameObject.Find ("tittle_screen").GetComponent<BoxCollider> ().enabled == true || SLOTS.spinning_in_progress == false) {
													// The world's child "locked" must have its sprite
													// hidden. A world still showing its lock does
													// nothing.
													if (this.transform.Find ("locked").GetComponent<SpriteRenderer> ().enabled == false) {
														// The world number is the third part of the action
														// split on underscores. For example, "open_world_12"
														// splits into "open", "world", "12" and opens world
														// 12.
														prepare_world (int.Parse (akciaPoKliknuti.Split ('_') [2]));
													}
												}
												break;
											}
										case "close napoveda":
											{
												// Closing a help panel blocks all buttons for 50
												// frames, so the tap cannot pass through to what
												// lies under it.
												min_time_to_press_any_button_again = 50;
												// Puts game time back to normal speed before the
												// panel fades, so the fade and the game run again.
												Time.timeScale = 1;
												// The help panel's fade script sits on this button's
												// own object. Setting the flag starts its fade-out.
												this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL> ().FADE_OUT_everything_inside_start = true;
												break;
											}
										case "napoveda open paytable":
											{
												// Same close as "close napoveda": a 50-frame
												// lockout, normal time scale and a fade-out.
												min_time_to_press_any_button_again = 50;
												Time.timeScale = 1;
												this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL> ().FADE_OUT_everything_inside_start = true;
												break;
											}
										case "close napoveda start game":
											{
												// Ends the help panel as the other close cases do,
												// then goes straight into the first world the game
												// ever opens.
												min_time_to_press_any_button_again = 50;
												Time.timeScale = 1;
												this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL> ().FADE_OUT_everything_inside_start = true;
												
												// The world comes from
												// SLOT_WORLDS_MANAGER.first_world_to_play_ever_id,
												// not from the action string.
												prepare_world (SLOT_WORLDS_MANAGER.first_world_to_play_ever_id);
												break;
											}
											
										case "close napoveda spin":
											{
												
												// This close sets no lockout of its own, because
												// total_start_spin follows at once and the usual 30
												// frames from the press stay in force.
												Time.timeScale = 1;
												this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL> ().FADE_OUT_everything_inside_start = true;
												total_start_spin ();
												break;
											}
										case "close napoveda bet":
											{
												// Closes the bet help and switches max bet on, with
												// the same effect and refresh as the "max bet" case.
												Time.timeScale = 1;
												this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL> ().FADE_OUT_everything_inside_start = true;
												// max_bet is stored as 0 or 1. Writing 1 here
												// matches the on state of the "max bet" toggle.
												PlayerPrefs.SetInt ("max_bet", 1);
												ALL.FX_MANAGER_LINK.particle_efekt4 = true;
												SLOTS.max_bet_refresh (true);
												break;
											}
											
										case "close napoveda get coins":
											{
												// Closes this help and opens the coin shop in the
												// same press.
												Time.timeScale = 1;
												
												this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL> ().FADE_OUT_everything_inside_start = true;
												NEW_TOTAL_OPEN_PURCHACE_SHOP ();
												break;
											}
											
											
										case "close napoveda boost":
											{
												// Brings the boost screen in (goTo2 state 1) and
												// shrinks the bonus screen away before the boost
												// items are refreshed.
												GameObject.Find ("boost_screen").GetComponent<goTo2> ().state = 1;
												
												GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;

												refresh_boost ();

												break;
											}
											
										case "close napoveda bonus":
											{
												// Opens the bonus screen. This help close sets no
												// time scale and starts no fade here.
												open_bonus_screen ();
												break;
											}
											
										case "close napoveda wheel":
											{
												Time.timeScale = 1;
												// Closes the help, starts the wheel minigame and
												// restarts the hourly wheel's countdown, the same as
												// a timed wheel spin.
												this.gameObject.GetComponent<FX_FADE_IN_OUT_ALL> ().FADE_OUT_everything_inside_start = true;

												START_MINIGAME_WHEEL ();

												GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER> ().countdown_next (1);
												
												// Shortens the lockout to 20 frames, below the 30
												// set by the press.
												min_time_to_press_any_button_again = 20;
												
												break;
											}
											
										case "home posuvnik":
											{
												// Hides the home scroller button, then sets the
												// world scroller's dobeh from the scroller's x
												// position. For example, x = -25 gives 1 - (-2.5) =
												// 3.5.
												GameObject.Find ("button_home_posuvnik").GetComponent<goTo2> ().state = 0;
												FindObjectOfType<SLOT_WORLDS_MANAGER> ().dobeh = 1 - GameObject.Find ("POSUV_SVETOV").transform.position.x / 10;
												
												break;
											}


										case "new world unlocked bonus2":
											{
												// A running auto spin is stopped first. While a spin
												// is still in progress the press only cancels its
												// vibration.
												stop_autospin_if_active ();
												if (SLOTS.spinning_in_progress == false) {
													// Hides this "new world" button before the world
													// changes.
													this.GetComponent<goTo2> ().state = 0;//hide button for new world change
													// Finds the world slot whose entry is the newly
													// unlocked world. namapuj_index turns that slot
													// index into the world number passed to
													// prepare_world. The loop stops at the first match.
													for (int i = 0; i < FindObjectOfType<SLOT_WORLDS_MANAGER> ().slot_worlds.Length; i++) {
														if (FindObjectOfType<SLOT_WORLDS_MANAGER> ().slot_worlds [i] == FindObjectOfType<SLOT_WORLDS_MANAGER> ().new_world_unlocked_on_change_sprite) {

															prepare_world (FindObjectOfType<SLOT_WORLDS_MANAGER> ().namapuj_index (i));//ukaze spravne miesto kde to namapovat

															break;
														}
													}
												} else {
													SLOTS.tick_vibration = false;
												}
												break;
											}
										case "AWARD COLLECTABLES":
											{
												// The blur is turned off whichever reward sprite is
												// shown, even when none of the branches below
												// matches.
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

												// The reward is chosen by comparing the parent's
												// "bg" sprite with the five award sprites. 2x
												// experience adds 50 to XP BOOST COUNTER, 2x luck
												// 20, 2x win 15, a free spin 15 free spins and a
												// hyper spin 25 hyper spins.
												if (this.transform.parent.transform.Find ("bg").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.collectable_award_2x_experience) {
													PlayerPrefs.SetInt ("XP BOOST COUNTER", PlayerPrefs.GetInt ("XP BOOST COUNTER") + 50);
													
													this.transform.parent.GetComponent<scale_by_state> ().state = 0;
													// Turning off this collider makes the ray miss the
													// button afterwards, so the same award cannot be
													// collected twice.
													this.GetComponent<BoxCollider> ().enabled = false;
													ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
												} else if (this.transform.parent.transform.Find ("bg").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.collectable_award_2x_luck) {
													PlayerPrefs.SetInt ("2X LUCK COUNTER", PlayerPrefs.GetInt ("2X LUCK COUNTER") + 20);
													
													this.transform.parent.GetComponent<scale_by_state> ().state = 0;
													this.GetComponent<BoxCollider> ().enabled = false;
													ALL.FX_MANAGER_LINK.stvorlistok_dazd_z_hora = true;
												} else if (this.transform.parent.transform.Find ("bg").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.collectable_award_2x_win) {
													PlayerPrefs.SetInt ("2X WINS COUNTER", PlayerPrefs.GetInt ("2X WINS COUNTER") + 15);
													
													this.transform.parent.GetComponent<scale_by_state> ().state = 0;
													this.GetComponent<BoxCollider> ().enabled = false;
													ALL.FX_MANAGER_LINK.ruby_dazd_z_hora = true;
												} else if (this.transform.parent.transform.Find ("bg").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.collectable_award_free_spin) {
													PlayerPrefs.SetInt ("FREE SPINS COUNTER", PlayerPrefs.GetInt ("FREE SPINS COUNTER") + 15);
													
													this.transform.parent.GetComponent<scale_by_state> ().state = 0;
													this.GetComponent<BoxCollider> ().enabled = false;

												} else if (this.transform.parent.transform.Find ("bg").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.collectable_award_hyper_spin) {
													PlayerPrefs.SetInt ("HYPER SPINS COUNTER", PlayerPrefs.GetInt ("HYPER SPINS COUNTER") + 25);
													
													this.transform.parent.GetComponent<scale_by_state> ().state = 0;
													this.GetComponent<BoxCollider> ().enabled = false;

												}
												// Redraws the bonus counters so the added uses show
												// at once.
												SLOTS.refresh_action_bonuses ();
												break;
											}
										case "forced bonus adv":
											{
												// A roll from 0 to 99, used only after the first
												// five ad offers.
												ALL.pom_int = UnityEngine.Random.Range (0, 100);

												ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

												stop_autospin_if_active ();
												// Resets the offer pause timer to its default, so
												// another action offer does not come right after
												// this one.
												SLOTS.ACTION_klud_timer = SLOTS.ACTION_klud_timer_DEFAULT;


												// TOP RIGHT ADV WATCHED counts the ad offers already
												// opened. Values 0 to 4 show a fixed sequence: XP
												// boost, unlock minigame, 2x wins, free spins,
												// unlock new world.
												ALL.pom_int5 = PlayerPrefs.GetInt ("TOP RIGHT ADV WATCHED");


												if (ALL.pom_int5 == 0) {
													GameObject.Find ("ACTION_XP_BOOST").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_XP_BOOST").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int5 == 1) {
													GameObject.Find ("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int5 == 2) {
													GameObject.Find ("ACTION_2X_WINS").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_2X_WINS").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int5 == 3) {
													GameObject.Find ("ACTION_FREE_SPINS").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_FREE_SPINS").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int5 == 4) {
													GameObject.Find ("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int <= 30) {
													GameObject.Find ("ACTION_XP_BOOST").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_XP_BOOST").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int <= 40) {
													GameObject.Find ("ACTION_FREE_SPINS").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_FREE_SPINS").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int <= 60) {
													GameObject.Find ("ACTION_HYPER_SPINS").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_HYPER_SPINS").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int <= 70) {
													GameObject.Find ("ACTION_2X_WINS").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_2X_WINS").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int <= 80) {
													GameObject.Find ("ACTION_2X_LUCK").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_2X_LUCK").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												}




												else if (ALL.pom_int <= 90 && PlayerPrefs.GetInt ("SECRET MINIGAME COUNTER") < 2) {
													GameObject.Find ("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int <= 90 && PlayerPrefs.GetInt ("SECRET WORLD COUNTER") < 2) {
													GameObject.Find ("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												} else if (ALL.pom_int <= 100 && UnityEngine.Random.Range (0, 100) < 50) {
													GameObject.Find ("ACTION_LEVELUP").GetComponent<scale_by_state> ().state = 1;
													GameObject.Find ("ACTION_LEVELUP").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
												}





												// The counter grows on every press, so the fixed
												// sequence above is used up after five offers.
												PlayerPrefs.SetInt ("TOP RIGHT ADV WATCHED", PlayerPrefs.GetInt ("TOP RIGHT ADV WATCHED") + 1);
												// Stops this button's countdown display once the
												// offer has been chosen.
												GameObject.Find ("button_forced_bonus_adv").GetComponent<forced_bonus_adv_textovy_odpocet> ().Ukonci ();
												
												break;
											}
										case "posun cas 1 min":
											{
												// Moves the game's date and time forward by 60 s
												// through ALL.DATETIME_PLUS_ADD_SECS.
												ALL.DATETIME_PLUS_ADD_SECS (60);
												break;
											}
										case "posun cas 1 hod":
											{
												
												// One hour forward: 60 × 60 = 3600 s.
												ALL.DATETIME_PLUS_ADD_SECS (60 * 60);
												break;
											}
										case "posun cas 1 den":
											{
												
												// One day forward: 60 × 60 × 24 = 86,400 s.
												ALL.DATETIME_PLUS_ADD_SECS (60 * 60 * 24);
												break;
											}
										case "open_world_SALE_25":
											{

												// Each lobby sale button starts a store purchase of
												// its own product, "purchace25", "purchace40" or
												// "purchace50". Whatever the purchase grants is
												// handled by PaymentsScript.
												PaymentsScript.Instance.BuyItem ("purchace25");
												break;
											}
										case "open_world_SALE_40":
											{

												PaymentsScript.Instance.BuyItem ("purchace40");

												break;
											}
										case "open_world_SALE_50":
											{

												PaymentsScript.Instance.BuyItem ("purchace50");
												break;
											}
										case "open_world_ACTION_LOBBY_500":
											{
												// The 500-coin lobby reward only works when an ad is
												// ready. Otherwise the press does nothing beyond the
												// usual bookkeeping.
												if (SLOTS.je_inter_reklama_ready (true)) {

													// The next automatic ad is pushed 120 to 179 s
													// ahead, since Random.Range with ints leaves out its
													// upper bound. The next voluntary ad waits
													// TIME_BETWEEN_FREE_SPIN_ADS.
													SLOTS.adtime = Time.time + UnityEngine.Random.Range (120, 180);
													SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
													SLOTS.Zobraz_inter_reklamu (true);

													// The coins are added right when the ad is asked
													// for, not after it has been watched.
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 500);

													// A floating "+500" text is spawned 0.5 units in
													// front of this button, and the money display is
													// refreshed.
													ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), Quaternion.identity);

													ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + 500;
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();

													// All three lobby reward tiles restart their
													// countdowns together, so claiming one puts every
													// tile on the same wait.
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER> ().countdown_next (1);

													// Redraws the lobby tiles so they show their new
													// countdown state.
													FindObjectOfType<SLOT_WORLDS_MANAGER> ().refresh_slot_worlds_visual (); 



													ALL.FX_MANAGER_LINK.particle_efekt3 = true;
													ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
												}
												break;
											}
										case "open_world_ACTION_LOBBY_750":
											{
												// Same flow as the 500 reward with 750 coins. The
												// countdowns are restarted before the coins are
												// added, which changes nothing in the outcome.
												if (SLOTS.je_inter_reklama_ready (true)) {

													SLOTS.adtime = Time.time + UnityEngine.Random.Range (120, 180);
													SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
													SLOTS.Zobraz_inter_reklamu (true);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER> ().countdown_next (1);	
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 750);


													ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), Quaternion.identity);

													ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + 750;
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();

													FindObjectOfType<SLOT_WORLDS_MANAGER> ().refresh_slot_worlds_visual (); 




													ALL.FX_MANAGER_LINK.particle_efekt3 = true;
													ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
												}
												break;
											}
										case "open_world_ACTION_LOBBY_1000":
											{
												// Same flow again with 1000 coins.
												if (SLOTS.je_inter_reklama_ready (true)) {

													SLOTS.adtime = Time.time + UnityEngine.Random.Range (120, 180);
													SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
													SLOTS.Zobraz_inter_reklamu (true);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													GameObject.Find ("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER> ().countdown_next (1);	
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);
													
													

													ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), Quaternion.identity);



													ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + 1000;
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();

													FindObjectOfType<SLOT_WORLDS_MANAGER> ().refresh_slot_worlds_visual (); 



													ALL.FX_MANAGER_LINK.particle_efekt3 = true;
													ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
												}
												break;
											}									
										case "start spin":
											{
												// A running auto spin is stopped before a manual
												// spin starts.
												stop_autospin_if_active ();
												
												
												// A short pop of the spin button. It rises to state
												// 1, and button_start_spin_state_zero, called by
												// name 0.5 s later, brings it back. A press while it
												// is still up skips the pop.
												if (GameObject.Find ("button_start_spin").GetComponent<scale_by_state> ().state == 0) {
													GameObject.Find ("button_start_spin").GetComponent<scale_by_state> ().state = 1;
													this.Invoke ("button_start_spin_state_zero", 0.5f);
												}
												total_start_spin ();
												break;
											}
										case "auto spin 5":
											{
												// auto_spin_TODO holds the number of spins left.
												// This button sets it to 10.
												SLOTS.auto_spin_TODO = 10;

												
												// The panels are swapped as in prepare_world: the
												// idle panel off and the counting panel on.
												setAllButtonsInMainHangarActive ("auto_spin_bg1", false);
												setAllButtonsInMainHangarActive ("auto_spin_bg2", true);
												
												// The spin button shows its stop sprite while auto
												// spin runs.
												GameObject.Find ("button_start_spin").transform.Find ("B1").GetComponent<SpriteRenderer> ().sprite = Camera.main.GetComponent<SLOTS> ().stop_spin_btn;


												// Redraws the minigame entry, since the auto-spin
												// state has changed.
												ALL.SLOTS_LINK.refresh_show_minigames ();
												
												
												break;
											}
										case "auto spin 20":
											{
												// Sets 100 auto spins, with the same panel and
												// sprite swap as the case above.
												SLOTS.auto_spin_TODO = 100;
												
												
												setAllButtonsInMainHangarActive ("auto_spin_bg1", false);
												setAllButtonsInMainHangarActive ("auto_spin_bg2", true);
												GameObject.Find ("button_start_spin").transform.Find ("B1").GetComponent<SpriteRenderer> ().sprite = Camera.main.GetComponent<SLOTS> ().stop_spin_btn;
												

												ALL.SLOTS_LINK.refresh_show_minigames ();
												
												break;
											}
										case "auto spin 100":
											{
												
												// Sets 500 auto spins, with the same panel and
												// sprite swap.
												SLOTS.auto_spin_TODO = 500;
												
												
												setAllButtonsInMainHangarActive ("auto_spin_bg1", false);
												setAllButtonsInMainHangarActive ("auto_spin_bg2", true);

												GameObject.Find ("button_start_spin").transform.Find ("B1").GetComponent<SpriteRenderer> ().sprite = Camera.main.GetComponent<SLOTS> ().stop_spin_btn;


												ALL.SLOTS_LINK.refresh_show_minigames ();
												
												break;
											}
										case "bet":
											{
												
												// Stops auto spin first. While a spin runs, the bet
												// stays as it is and the tap vibration is cancelled.
												stop_autospin_if_active ();
												
												
												if (SLOTS.spinning_in_progress == false) {
													// The bet steps up by one until
													// calculate_current_bet_maximum and then wraps to 1.
													// For example, with a maximum of 5, a bet of 5
													// becomes 1.
													if (PlayerPrefs.GetInt ("bet") < SLOTS.calculate_current_bet_maximum ()) {
														
														
														SLOTS.set_bet (PlayerPrefs.GetInt ("bet") + 1);
														
														
													} else {
														
														SLOTS.set_bet (1);
														
													}
													// Any manual bet change turns max bet off, so the
													// chosen bet is not overwritten by the level's
													// maximum.
													PlayerPrefs.SetInt ("max_bet", 0);
													SLOTS.max_bet_refresh (true);

												} else {
													SLOTS.tick_vibration = false;
												}

												
												// Marks the bet help as seen even when the bet could
												// not change during a spin.
												PlayerPrefs.SetInt ("napoveda_change_bet", 1);
												
												break;
											}
										case "max bet":
											{
												
												// max_bet flips between 0 and 1. Turning it on also
												// plays particle_efekt4.
												if (PlayerPrefs.GetInt ("max_bet") == 0) {

													PlayerPrefs.SetInt ("max_bet", 1);
													ALL.FX_MANAGER_LINK.particle_efekt4 = true;
												} else {
													PlayerPrefs.SetInt ("max_bet", 0);

												}

												// During auto spin the refresh gets false, the same
												// flag as the other call sites use to hold back
												// applying the maximum bet.
												if (SLOTS.auto_spin_TODO > 0) {
													SLOTS.max_bet_refresh (false);														
												} else {
													
													SLOTS.max_bet_refresh (true);
												}
												
												PlayerPrefs.SetInt ("napoveda_change_bet", 1);
												
												break;
											}
										case "lines":
											{
												if (SLOTS.spinning_in_progress == false) {
													// Lines step from 1 up to 20 and then wrap to 1. For
													// example, 20 goes to 1 and 7 goes to 8. Nothing
													// changes while a spin runs.
													if (PlayerPrefs.GetInt ("lines") < 20) {
														Camera.main.GetComponent<SLOTS> ().set_lines (PlayerPrefs.GetInt ("lines") + 1);
													} else {
														Camera.main.GetComponent<SLOTS> ().set_lines (1);
													}
													// The total bet depends on the line count, so it is
													// redrawn after every change.
													SLOTS.refresh_bet ();
												} else {
													SLOTS.tick_vibration = false;
												}
												break;
											}
										case "max lines":
											{
												if (SLOTS.spinning_in_progress == false) {

													// Sets all 20 lines in one press, again only while
													// no spin runs.
													Camera.main.GetComponent<SLOTS> ().set_lines (20);

													SLOTS.refresh_bet ();
												} else {
													SLOTS.tick_vibration = false;
												}
												break;
											}
										case "open options":
											{
											
												ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

												// The options screen is first placed at z = -110 in
												// front of the game, then scaled in.
												GameObject.Find ("options_screen").transform.position = new Vector3 (0, -0.15f, -110);
												GameObject.Find ("options_screen").GetComponent<scale_by_state> ().state = 1;
												GameObject.Find ("options_screen").GetComponent<scale_by_state> ().move_away_when_too_small = false;
												
												// Redraws the option switches so they match the
												// stored prefs.
												refresh_options_visual (); 
												break;

											}
										case "close options":
											{
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

												// Scales the options screen out.
												// move_away_when_too_small lets it leave once it is
												// small.
												GameObject.Find ("options_screen").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("options_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;

												break;
											}
										case "open boost":
											{
												// Opens the boost window through open_boost_TOTAL.
												open_boost_TOTAL ();
												break;
											}
										case "close boost":
											{


												// Closes the boost window through
												// close_boost_window.
												close_boost_window ();
												break;
											}
											
											
										case "start shell game":
											{
												// The shell game is found by type in the scene, so
												// only one SHELL_MANAGER should exist while it runs.
												GameObject.FindObjectOfType<SHELL_MANAGER> ().start_shuffle ();
												break;
											}
										case "shell1":
											{
												// The three shells pass indices 0–2, while the
												// chests and roll chests below pass numbers starting
												// at 1.
												GameObject.FindObjectOfType<SHELL_MANAGER> ().choose_win (0);
												break;
											}
										case "shell2":
											{
												GameObject.FindObjectOfType<SHELL_MANAGER> ().choose_win (1);
												break;
											}
										case "shell3":
											{
												GameObject.FindObjectOfType<SHELL_MANAGER> ().choose_win (2);
												break;
											}
										case "chest1":
											{
												// The three treasure chests pass 1–3 to the treasure
												// minigame.
												GameObject.FindObjectOfType<TREASURE_MANAGER_SCRIPT> ().choose_win (1);
												break;
											}
										case "chest2":
											{
												
												GameObject.FindObjectOfType<TREASURE_MANAGER_SCRIPT> ().choose_win (2);
												break;
											}
										case "chest3":
											{
												
												GameObject.FindObjectOfType<TREASURE_MANAGER_SCRIPT> ().choose_win (3);
												break;
											}
										case "open rollchest1":
											{
												// The roll game's five chests pass 1–5.
												GameObject.FindObjectOfType<ROLL_MANAGER> ().choose_win (1);
												break;
											}
										case "open rollchest2":
											{
												GameObject.FindObjectOfType<ROLL_MANAGER> ().choose_win (2);
												break;
											}
										case "open rollchest3":
											{
												GameObject.FindObjectOfType<ROLL_MANAGER> ().choose_win (3);
												break;
											}
										case "open rollchest4":
											{
												GameObject.FindObjectOfType<ROLL_MANAGER> ().choose_win (4);
												break;
											}
										case "open rollchest5":
											{
												GameObject.FindObjectOfType<ROLL_MANAGER> ().choose_win (5);
												break;
											}
											
										case "chestky 1":
										case	"chestky 2":
										case	"chestky 3":
										case	"chestky 4":
										case	"chestky 5":
										case	"chestky 6":
										case	"chestky 7":
										case	"chestky 8":
										case	"chestky 9":
										case	"chestky 10":
										case	"chestky 11":
										case	"chestky 12":
											{
												// The chest's own collider is turned off before the
												// choice is reported, so the same chest cannot be
												// picked again.
												gameObject.GetComponent<BoxCollider> ().enabled = false;
												// Passes this chest's GameObject itself, not a
												// number, to the many-chests minigame.
												FindObjectOfType<MANY_CHESTS_MANAGER> ().choose_box (this.gameObject);

												break;
											}
										
										case "boost 1":
										case "boost 2":
										case "boost 3":
										case "boost 4":
										case "boost 5":
										case "boost 6":
										case "boost 7":	
											{
												// Boosts work only when an ad is ready. The boost
												// number is the second word of the action, so "boost
												// 3" gives 3.
												if (SLOTS.je_inter_reklama_ready (true)) {
													

													pom_int = int.Parse (akciaPoKliknuti.Split (' ') [1]);

													// Only a boost whose pref "boost N" is still 0 shows
													// the ad. The press time is stored, and
													// post_check_skutocne_otvorenie_reklamy runs by name
													// 0.5 s later.
													if (PlayerPrefs.GetInt ("boost " + pom_int) == 0) {
														SLOTS.Zobraz_inter_reklamu (true);
														pom_time = Time.realtimeSinceStartup;
														Invoke ("post_check_skutocne_otvorenie_reklamy", 0.5f);

													}
												}
												break;
											}
										case "open quests":
											{
												// Quests open only while the title screen's collider
												// is off.
												if (GameObject.Find ("tittle_screen").GetComponent<BoxCollider> ().enabled == false) {
													open_quest_screen ();
												}
											
												
												break;
											}
										case "open bonus":
											{
												// This press opens the quest screen, the same screen
												// the quest button opens.
												open_quest_screen ();
												
												break;
											}
											
										case "close bonus":
											{
												// Closes the quest screen opened by "open quests" or
												// "open bonus".
												close_quest_screen ();
											
												
												break;
											}
											
											
										case "abadon quest0":
											{
												// Replaces quest slot 0 with a different quest. The
												// next two cases do the same for slots 1 and 2.
												ALL.QUESTS_MANAGER_LINK.abadon_quest_and_get_different (0);
												
												break;
											}
										case "abadon quest1":
											{
												ALL.QUESTS_MANAGER_LINK.abadon_quest_and_get_different (1);
											
												break;
											}
										case "abadon quest2":
											{
												ALL.QUESTS_MANAGER_LINK.abadon_quest_and_get_different (2);
												break;
											}
											
											
										case "new world unlocked bonus":
											{
												// Stops auto spin and goes straight into the world
												// stored in
												// SLOT_WORLDS_MANAGER.new_world_unlocked_on_change_id,
												// with no spin check.
												stop_autospin_if_active ();

												prepare_world (SLOT_WORLDS_MANAGER.new_world_unlocked_on_change_id);
												
												break;
											}
											
											
		
										case "return to menu":
											{
												// Leaves the machine for the lobby through
												// top_right_button_return_back.
												top_right_button_return_back ();
												
												
												break;
											}
											
											
											
										case "paytable next":
											{
												
												// Moves the paytable to its next page.
												SLOTS.paytable_next_page ();


												
												break;
											}
											
										case "paytable prev":
											{
												
												// Moves the paytable to its previous page.
												SLOTS.paytable_prev_page ();



												break;
											}
											
											
										case "paytable":
											{
												// Opens the paytable through OPEN_PAYTABLE.
												OPEN_PAYTABLE ();


												break;
											}
											
										case "close paytable":
											{
												SLOTS.paytable_close_pages ();
												// The first time the paytable is closed, the quest
												// help is spawned once, and the pref keeps it from
												// appearing again.
												if (PlayerPrefs.GetInt ("napoveda_ingame_quests") == 0) {
													GameObject.Instantiate (ALL.SLOTS_LINK.napoveda_ingame_quests);
													PlayerPrefs.SetInt ("napoveda_ingame_quests", 1);
												}

												break;
											}
											
										case "options credits open":
											{
												// The credits background and text scripts are
												// switched on and set to state 1. The text is moved
												// back to its start position, so each opening
												// scrolls from the top.
												GameObject.Find ("credits_bg").GetComponent<fade_in_out_by_state> ().enabled = true;
												GameObject.Find ("credits_bg").GetComponent<fade_in_out_by_state> ().state = 1;
												
												GameObject.Find ("credits_text").GetComponent<credits_move_up> ().enabled = true;
												
												GameObject.Find ("credits_text").GetComponent<credits_move_up> ().state = 1;
												GameObject.Find ("credits_text").transform.localPosition = GameObject.Find ("credits_text").GetComponent<credits_move_up> ().start_pos;
												
												setAllButtonsInMainHangarActive ("credits_text", true);
												setAllButtonsInMainHangarActive ("credits_bg", true);
												
												
												
												
												break;
											}
										case "options credits close":
											{
												
												// Closing uses a different helper for the
												// background: the text is hidden, and only the
												// background's colliders are turned off.
												GameObject.Find ("credits_bg").GetComponent<fade_in_out_by_state> ().state = 0;
												GameObject.Find ("credits_text").GetComponent<credits_move_up> ().state = 0;
												
												setAllButtonsInMainHangarActive ("credits_text", false);
												setAllCollidersActive ("credits_bg", false);
												
												break;
											}
											
											
										case "buy this world":
											{

												// The first press only shows the "buy2" sibling
												// sprite as a confirmation step. A second press is
												// needed to buy.
												if ((this.gameObject as GameObject).transform.parent.transform.Find ("buy2").GetComponent<SpriteRenderer> ().enabled == false) {
													(this.gameObject as GameObject).transform.parent.transform.Find ("buy2").GetComponent<SpriteRenderer> ().enabled = true;
												} else {



													// The price is read from this button's sprite,
													// matched against the nine buy sprites: 2000,
													// 10,000, 25,000, 50,000, 100,000, 250,000, 750,000,
													// 2,000,000 and 5,000,000 coins.
													if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [0]) {
														ALL.pom_int5 = 2000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [1]) {
														ALL.pom_int5 = 10000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [2]) {
														ALL.pom_int5 = 25000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [3]) {
														ALL.pom_int5 = 50000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [4]) {
														ALL.pom_int5 = 100000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [5]) {
														ALL.pom_int5 = 250000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [6]) {
														ALL.pom_int5 = 750000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [7]) {
														ALL.pom_int5 = 2000000;
													} else if ((this.gameObject as GameObject).GetComponent<SpriteRenderer> ().sprite == ALL.SLOT_WORLDS_MANAGER_LINK.buy_sprites [8]) {
														ALL.pom_int5 = 5000000;
													}


													// With enough coins the price is taken off, sound
													// and jackpot effects play, and the world is
													// unlocked for good.
													if (PlayerPrefs.GetInt ("money") >= ALL.pom_int5) {

														PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - ALL.pom_int5);
														
														ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
														Instantiate (ALL.SLOTS_LINK.reward_jackpot_prefab, this.transform.position, Quaternion.identity);
														
														// The unlock is stored under the parent's sprite
														// name plus "_unlocked_via_money". The lobby redraw
														// below then reads it.
														PlayerPrefs.SetInt ((this.gameObject as GameObject).transform.parent.GetComponent<SpriteRenderer> ().sprite.name + "_unlocked_via_money", 1);
														
														FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("SLOT WORLD BOUGHT\nSUCCESSFULLY");

														ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual ();



														min_time_to_press_any_button_again = 30;

													} else {


														// Shows how many coins are missing. For example, a
														// price of 10,000 with 6,500 coins shows "BUY
														// MISSING 3500+ COINS HERE". The coin shop then
														// opens.
														FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("BUY MISSING " + (ALL.pom_int5 - PlayerPrefs.GetInt ("money")) + "+ \nCOINS HERE");
														
														NEW_TOTAL_OPEN_PURCHACE_SHOP ();
														ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual ();
														
														min_time_to_press_any_button_again = 30;
													}
													
												}
												// The money display is redrawn whether the press
												// only showed the confirmation, bought the world or
												// failed.
												SLOTS.refresh_money ();

												break;
											}
										case "options shop":
										case "open purchace":
											{
												// Both the options shop button and the main coin
												// button open the same shop.
												NEW_TOTAL_OPEN_PURCHACE_SHOP ();
												
												break;
											}
											
											
										case "close purchace":
											{
												// A 20-frame lockout, then the shop is force-closed.
												min_time_to_press_any_button_again = 20;
												BRUTAL_CLOSE_PURCHASE ();
												


												// A player left with under 10 coins is sent straight
												// to the boost window. For example, 7 coins opens
												// boosts, while 10 coins only removes the blur.
												if (PlayerPrefs.GetInt ("money") < 10) {
													open_boost_window ();
													refresh_boost ();
												} else {
													ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

												}
												
												break;
											}
											
											
										case "exit confirm no":
											{
												// Sets SLOTS.exit_countdown to 1.
												SLOTS.exit_countdown = 1;
												
												break;
											}
											
											
										case "exit confirm yes":
											{

												// The first confirmed exit is logged once. The event
												// text includes the play time in tens of seconds, so
												// 347 s gives 34.
												if (PlayerPrefs.GetInt ("first exit") == 0) {
													PlayerPrefs.SetInt ("first exit", 1);
													
													Camera.main.GetComponent<SLOTS> ()._GOOGLE_ANALYTICS.LogEvent ("first  exit in secs/10" + (int)(Time.time / 10), "first  exit in secs/10" + (int)(Time.time / 10), "first  exit in secs/10" + (int)(Time.time / 10), 1);
												}
												
												ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
												
												// Shows the end-of-game offer and switches on its
												// GAME_ENDING_LAST_SECS script.
												GameObject.Find ("ACTION_END_RETURN").GetComponent<scale_by_state> ().state = 1;
												GameObject.Find ("ACTION_END_RETURN").GetComponent<GAME_ENDING_LAST_SECS> ().enabled = true;
												
												break;
											}
											
											
										case "music":
											{
												// music flips between 0 and 1, and the options are
												// redrawn.
												if (PlayerPrefs.GetInt ("music") == 0) {
													PlayerPrefs.SetInt ("music", 1);
													
												} else {
													PlayerPrefs.SetInt ("music", 0);
													
												}
												refresh_options ();
	
												// Each toggle appends a letter to the CHEAT pref: A
												// for music, B for sounds and C for vibration. The
												// string keeps growing until the match check below
												// clears it.
												PlayerPrefs.SetString ("CHEAT", PlayerPrefs.GetString ("CHEAT") + "A");
												break;
											}
											
											
										case "sounds":
											{
												// sounds flips between 0 and 1 and appends "B".
												if (PlayerPrefs.GetInt ("sounds") == 0) {
													PlayerPrefs.SetInt ("sounds", 1);
													
												} else {
													PlayerPrefs.SetInt ("sounds", 0);
													
												}
												
												PlayerPrefs.SetString ("CHEAT", PlayerPrefs.GetString ("CHEAT") + "B");
												
												refresh_options ();
												break;
											}
											
											
										case "vibration":
											{
												// vibration flips between 0 and 1 and appends "C".
												if (PlayerPrefs.GetInt ("vibration") == 0) {
													PlayerPrefs.SetInt ("vibration", 1);
												} else {
													PlayerPrefs.SetInt ("vibration", 0);
													
												}
												
												refresh_options ();
												PlayerPrefs.SetString ("CHEAT", PlayerPrefs.GetString ("CHEAT") + "C");

												break;
											}
											
											
										case "notifications":
											{
												// notifications flips between 0 and 1. This press
												// appends nothing and checks the collected letters
												// instead.
												if (PlayerPrefs.GetInt ("notifications") == 0) {
													PlayerPrefs.SetInt ("notifications", 1);
													
												} else {
													PlayerPrefs.SetInt ("notifications", 0);
													
												}
												
												refresh_options ();
												// the developers' score: only in a development build, never a player's
												if (Debug.isDebugBuild && PlayerPrefs.GetString ("CHEAT") == "AAABBBBBCCC") {
													PlayerPrefs.SetInt ("money", 50000000);
													PlayerPrefs.SetInt ("level", 17);
													PlayerPrefs.SetInt ("spin_counter", 5500);
													SLOTS.refresh_money ();
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DEV CHEAT SCORE");
													PlayerPrefs.SetString ("CHEAT", string.Empty);
												}
												
												break;
											}
											
											
										case "wheel of fortune spin":
											{
												// Spins the wheel of fortune through
												// SLOTS_LINK.roztoc_koleso.
												ALL.SLOTS_LINK.roztoc_koleso ();
												
												break;
											}
											
											
										case "purchace 0":
											{
												// Mutes sound and counts presses in reset_secret. On
												// the ninth press (the count goes over 8), every
												// pref is deleted and scene 0 is loaded again.
												Camera.main.GetComponent<SOUND_MANAGER> ().soundless = true;
												
												PlayerPrefs.SetInt ("reset_secret", PlayerPrefs.GetInt ("reset_secret") + 1);
												
												if (PlayerPrefs.GetInt ("reset_secret") > 8) {
													PlayerPrefs.DeleteAll ();
													Application.LoadLevel (0);
													
												}
												break;
											}
											
										case "purchace 2":
											{
												
												// Shop buttons map to product ids one lower:
												// "purchace 2" buys "purchace1", up to "purchace 7"
												// buying "purchace6".
												PaymentsScript.Instance.BuyItem ("purchace1");
												
												break;
											}
											
										case "purchace 3":
											{
												PaymentsScript.Instance.BuyItem ("purchace2");
												
												break;
											}
											
										case "purchace 4":
											{
												PaymentsScript.Instance.BuyItem ("purchace3");
												
												
												break;
											}
											
										case "purchace 5":
											{
												PaymentsScript.Instance.BuyItem ("purchace4");
												
												
												break;
											}
											
										case "purchace 6":
											{
												PaymentsScript.Instance.BuyItem ("purchace5");
												
												
												break;
											}
											
										case "purchace 7":
											{
												PaymentsScript.Instance.BuyItem ("purchace6");
												
												break;
											}
                                
										case "fast mode":
											{	
												// fast_mode flips between 0 and 1, and SLOTS applies
												// the new spin speed.
												if (PlayerPrefs.GetInt ("fast_mode") == 0) {
													PlayerPrefs.SetInt ("fast_mode", 1);
													
												} else {
													PlayerPrefs.SetInt ("fast_mode", 0);
													
												}
											
												SLOTS.fast_mode_refresh ();
												break;
											}
										case "levelup":
											{
												// The level-up window is finished only once its y
												// position has come down below 7.
												if (GameObject.Find ("level_up").transform.position.y < 7) {
													
													dokonci_levelup ();
												}
												break;
											}
										case "giga win speedup":
											{
												// Speeds up the big-win animation. The window goes
												// to 9 ticks per fixed update, and its button and
												// counting text go to 7.
												GameObject.FindGameObjectWithTag ("giga win").GetComponent<FX_CONTINUITY> ().tick_per_fixedupdate = 9;
												
												
												GameObject.FindGameObjectWithTag ("giga win").transform.Find ("button").GetComponent<FX_CONTINUITY> ().tick_per_fixedupdate = 7;
												GameObject.FindGameObjectWithTag ("giga win").transform.Find ("txt").GetComponent<money_anim_napocitavanie> ().tick_per_fixedupdate = 7;
												break;
											}
											
										case "giga win collect":
											{
												// Unity's Destroy only takes effect after the
												// current Update, so the lookup two lines later
												// still finds the object and reads its money_goto
												// amount.
												Destroy (GameObject.FindGameObjectWithTag ("giga win"));
												ALL.FX_MANAGER_LINK.coin_fountain_fx = true;
												ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
												// Adds the full target amount of the count-up text
												// to the stored money, whatever number the text has
												// reached so far.
												PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + GameObject.FindGameObjectWithTag ("giga win").transform.Find ("txt").GetComponent<money_anim_napocitavanie> ().money_goto);
												
												
												SLOTS.refresh_money ();
												
												ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
												ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
												ALL.FX_MANAGER_LINK.kruhovo_particlovy = true;
												ALL.FX_MANAGER_LINK.particle_z_okrajov2 = true;
												
												
												break;
											}
											
										case "tap exp speedup":
											{
												// Bursts 100 particles at the experience-tap icon,
												// makes them follow it, and restarts the icon's
												// effect from state 0.
												GameObject.FindGameObjectWithTag ("giga win").GetComponent<FX_CONTINUITY> ().tick_per_fixedupdate = 9;
												
												GameObject.Find ("particle_efekt_special_tap").transform.position = GameObject.Find ("FX_X_TAP_EXP_CLAIM").transform.Find ("inside").transform.Find ("bg").transform.position;
												GameObject.Find ("particle_efekt_special_tap").GetComponent<ParticleSystem> ().Emit (100);
												GameObject.Find ("particle_efekt_special_tap").GetComponent<copy_position_via_update> ().target = GameObject.Find ("FX_X_TAP_EXP_CLAIM").transform.Find ("inside").transform.Find ("bg").transform;
												GameObject.Find ("particle_efekt_special_tap_stars").GetComponent<ParticleSystem> ().Emit (5);
												
												GameObject.Find ("FX_X_TAP_EXP_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<FX_CONTINUITY> ().state = 0;
												GameObject.Find ("FX_X_TAP_EXP_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<FX_CONTINUITY> ().timer = 0;
												
												// tap_exp goes up by one per tap and is stored at 50
												// at most. The shown count is also capped: min(old +
												// 1, 50).
												ALL.pom_int = PlayerPrefs.GetInt ("tap_exp");
												PlayerPrefs.SetInt ("tap_exp", ALL.pom_int + 1);
												
												ALL.pom_int = Mathf.Min (ALL.pom_int + 1, 50);
												
												if (PlayerPrefs.GetInt ("tap_exp") > 50) {
													PlayerPrefs.SetInt ("tap_exp", 50);
												}
												
												// The icon's second scale shrinks as the count
												// grows, 1.2 × (1.2 − 0.6 × n / 50). For example, n
												// = 25 gives 1.2 × 0.9 = 1.08, and n = 50 gives
												// 0.72.
												GameObject.Find ("FX_X_TAP_EXP_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<FX_CONTINUITY> ().list_of_scales [1] = ALL.newVector3 (1.2f, 1.2f, 1.2f) * (1.2f - 0.6f * ALL.pom_int / 50);
												
												// The spin speed grows with the count, 0.25 + n /
												// 100. For example, n = 50 gives 0.75 on z.
												GameObject.Find ("FX_X_TAP_EXP_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<rotateThis> ().rot = ALL.newVector3 (0, 0, 0.25f + ALL.pom_int / 100f);
												
												// The info text shows the count twice, for example
												// "7 TAP = 7x".
												GameObject.Find ("FX_X_TAP_EXP_CLAIM").transform.Find ("txt_info").GetComponent<TextMesh> ().text = "" + ALL.pom_int + " TAP = " + ALL.pom_int + "x";
												
												break;	
											}
											
										case "tap money speedup":
											{
												GameObject.FindGameObjectWithTag ("giga win").GetComponent<FX_CONTINUITY> ().tick_per_fixedupdate = 9;
												
												GameObject.Find ("particle_efekt_special_tap").transform.position = GameObject.Find ("FX_X_TAP_MONEY_CLAIM").transform.Find ("inside").transform.Find ("bg").transform.position;
												GameObject.Find ("particle_efekt_special_tap").GetComponent<ParticleSystem> ().Emit (100);
												GameObject.Find ("particle_efekt_special_tap").GetComponent<copy_position_via_update> ().target = GameObject.Find ("FX_X_TAP_MONEY_CLAIM").transform.Find ("inside").transform.Find ("bg").transform;
												GameObject.Find ("particle_efekt_special_tap_coins").GetComponent<ParticleSystem> ().Emit (5);
												GameObject.Find ("FX_X_TAP_MONEY_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<FX_CONTINUITY> ().state = 0;
												GameObject.Find ("FX_X_TAP_MONEY_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<FX_CONTINUITY> ().timer = 0;
												// Same steps for tap_money, also capped at 50, with
												// coin particles instead of stars.
												ALL.pom_int = PlayerPrefs.GetInt ("tap_money");
												PlayerPrefs.SetInt ("tap_money", ALL.pom_int + 1);
												
												ALL.pom_int = Mathf.Min (ALL.pom_int + 1, 50);
												
												if (PlayerPrefs.GetInt ("tap_money") > 50) {
													PlayerPrefs.SetInt ("tap_money", 50);
												}
												
												GameObject.Find ("FX_X_TAP_MONEY_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<FX_CONTINUITY> ().list_of_scales [1] = ALL.newVector3 (1.2f, 1.2f, 1.2f) * (1.2f - 0.6f * ALL.pom_int / 50);
												GameObject.Find ("FX_X_TAP_MONEY_CLAIM").transform.Find ("inside").transform.Find ("bg").GetComponent<rotateThis> ().rot = ALL.newVector3 (0, 0, 0.25f + ALL.pom_int / 100f);
												// The money text shows 50 times the count. For
												// example, 4 taps show "200 TAP = 200x".
												GameObject.Find ("FX_X_TAP_MONEY_CLAIM").transform.Find ("txt_info").GetComponent<TextMesh> ().text = "" + ALL.pom_int * 50 + " TAP = " + ALL.pom_int * 50 + "x";
												
												break;	
											}
											
											
											
										case "card game red":
											{
												// Red passes 0 and black passes 1 to the card
												// minigame's colour choice.
												GameObject.FindObjectOfType<CARD_MANAGER> ().farba_vybrana (0);
												break;	
											}
											
										case "card game black":
											{
												GameObject.FindObjectOfType<CARD_MANAGER> ().farba_vybrana (1);
												break;	
											}
											
										case "card game end":
											{
												// Ends the card, dice or coin minigame with true.
												// The "NOT NOW" offer cases below end these games
												// with false instead.
												GameObject.FindObjectOfType<CARD_MANAGER> ().end_game (true);
												
												break;	
											}
											
										case "dice game end":
											{
												GameObject.FindObjectOfType<DICE_MANAGER> ().end_game (true);
												break;	
											}
											
										case "coin game end":
											{
												GameObject.FindObjectOfType<COIN_MANAGER> ().end_game (true);
												break;	
											}
											
											
										case "start roll game":
											{
												// Starts the roll minigame's roll.
												GameObject.FindObjectOfType<ROLL_MANAGER> ().start_roll ();
												break;	
											}
											
											
										case "free spins":
											{
												// The free-spins reward works only when an ad is
												// ready. It pushes back both ad timers the same way
												// as the lobby rewards.
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.adtime = Time.time + UnityEngine.Random.Range (120, 180);
													SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;

													ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
													
													
													// Stores the spin count at which the in-game ad was
													// clicked.
													PlayerPrefs.SetInt ("INGAME_ADV_CLICKED_AT_SPIN", PlayerPrefs.GetInt ("spin_counter"));
													
													int money_to_add = 0;
													
													// The coin amount comes from the button's current
													// sprite: 100, 200, 400, 600 or 800. The 100 version
													// passes false to Zobraz_inter_reklamu, the others
													// pass true.
													if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite100) {
														money_to_add = 100;
														SLOTS.Zobraz_inter_reklamu (false);
													} else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite200) {
														money_to_add = 200;
														SLOTS.Zobraz_inter_reklamu (true);
													} else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite400) {
														money_to_add = 400;
														SLOTS.Zobraz_inter_reklamu (true);
													} else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite600) {
														money_to_add = 600;
														SLOTS.Zobraz_inter_reklamu (true);
													} else if (GameObject.Find ("button_free_spins").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.adv_ingame_start_sprite800) {
														money_to_add = 800;
														SLOTS.Zobraz_inter_reklamu (true);
													}
													
													// Coins and effects come only when the sprite
													// matched one of the five. Otherwise no coins are
													// given, though the ad timers above have already
													// moved.
													if (money_to_add > 0) {
														ALL.FX_MANAGER_LINK.particle_z_okrajov1 = true;
														PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + money_to_add);

														ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), Quaternion.identity);

														ALL.pom_obj.GetComponent<TextMesh> ().text = "+" + money_to_add;
														ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
														SLOTS.refresh_money ();
													}
												}
												
												// The button is hidden after every press, even when
												// no ad was ready.
												setAllButtonsInMainHangarActive ("button_free_spins", false);
												break;	
											}

										case "rate game star 1":
											{
												// Stars count only once the rating window is lower
												// than y = 5.6. Presses while it is still higher do
												// nothing.
												if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
													// Ratings 1 to 3 show the lower panel, lock buttons
													// for 100 frames, and close the window by name after
													// 1.5 s through delayed_rate_game_up.
													PlayerPrefs.SetInt ("GAME_RATED", 1);
													
													GameObject.Find ("bg_under4").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
													min_time_to_press_any_button_again = 100;
													ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
													ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
													disable_star_rate_buttons ();
													Invoke ("delayed_rate_game_up", 1.5f);
													
													
												}
												
												break;	
											}
											
										case "rate game star 2":
											{
												if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {	
													PlayerPrefs.SetInt ("GAME_RATED", 2);
													
													
													GameObject.Find ("bg_under4").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
													min_time_to_press_any_button_again = 100;
													ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
													ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
													disable_star_rate_buttons ();
													Invoke ("delayed_rate_game_up", 1.5f);
												}
												break;	
											}
											
										case "rate game star 3":
											{
												if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
													PlayerPrefs.SetInt ("GAME_RATED", 3);
													
													GameObject.Find ("bg_under4").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star3").GetComponent<SpriteRenderer> ().enabled = true;
													min_time_to_press_any_button_again = 100;
													ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
													ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
													disable_star_rate_buttons ();
													
													Invoke ("delayed_rate_game_up", 1.5f);
												}
												break;	
											}
											
										case "rate game star 4":
											{
												if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
													// Ratings 4 and 5 show the upper panel and turn on
													// its collider, so it can be pressed. The lockout is
													// only 50 frames, and the window is not closed on a
													// timer.
													PlayerPrefs.SetInt ("GAME_RATED", 4);
													
													
													GameObject.Find ("bg_over4").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("bg_over4").GetComponent<BoxCollider> ().enabled = true;
													GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star3").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star4").GetComponent<SpriteRenderer> ().enabled = true;
													min_time_to_press_any_button_again = 50;
													ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
													ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
													disable_star_rate_buttons ();
													
												}
											
												break;	
											}
											
										case "rate game star 5":
											{
												if (GameObject.Find ("rate_game_window").transform.position.y < 5.6f) {
													
													
													PlayerPrefs.SetInt ("GAME_RATED", 5);
													
													
													GameObject.Find ("star1").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star2").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star3").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star4").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("star5").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("bg_over4").GetComponent<SpriteRenderer> ().enabled = true;
													GameObject.Find ("bg_over4").GetComponent<BoxCollider> ().enabled = true;
													min_time_to_press_any_button_again = 50;
													ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
													ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
													disable_star_rate_buttons ();
												}
												break;	
											}
											
											
										case "options facebook":
											{
												// Opens the URL stored in SLOTS_LINK.FACEBOOK_URL.
												Application.OpenURL (ALL.SLOTS_LINK.FACEBOOK_URL);
												break;	
											}
											
										case "open google play for rate game":
											{
												// Opens the store's rating page, then turns the
												// upper panel's collider off so it cannot be pressed
												// again, and closes the window after 1.5 s.
												Application.OpenURL (SLOTS.RATE_GAME_URL);
												
												GameObject.Find ("bg_over4").GetComponent<BoxCollider> ().enabled = false;
												
												Invoke ("delayed_rate_game_up", 1.5f);
												break;	
											}
											
										case "not rate game now":
											{
												// Uses a looser position limit, 5.95, than the star
												// buttons. The window's countdown restarts only if
												// no rating has been stored yet.
												if (GameObject.Find ("rate_game_window").transform.position.y < 5.95f) {
													if (PlayerPrefs.GetInt ("GAME_RATED") == 0) {
														GameObject.Find ("rate_game_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													}
													delayed_rate_game_up ();
												}
												// The blur is removed even when the window was too
												// high to close.
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												break;	
											}
											
											
											
										case "SALE 200 YES":
											{ 
												
												// Each sale's YES starts the purchase of its
												// product, then scales the sale away, faster and
												// faster, and removes the blur.
												PaymentsScript.Instance.BuyItem ("purchace200");
												
												GameObject.Find ("SALE_200").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_200").GetComponent<scale_by_state> ().hide_faster_and_faster = true;

												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												break;	
											}
											
										case "SALE 300 YES":
											{ 
												
												PaymentsScript.Instance.BuyItem ("purchace300");
												
												GameObject.Find ("SALE_300").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_300").GetComponent<scale_by_state> ().hide_faster_and_faster = true;

												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												break;	
											}
											
										case "SALE 400 YES":
											{ 
												
												PaymentsScript.Instance.BuyItem ("purchace400");
												GameObject.Find ("SALE_400").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_400").GetComponent<scale_by_state> ().hide_faster_and_faster = true;


												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;



												
												break;	
											}	
											
											
										case "SALE 1000 YES":
											{ 
												
												PaymentsScript.Instance.BuyItem ("purchace1000");
												GameObject.Find ("SALE_1000").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_1000").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												
												break;	
											}	
											
											
										case "SALE 200 NOT NOW":
											{

												// Each sale's NOT NOW restarts that sale's countdown
												// with 1, hides the other offers, then scales the
												// sale away and removes the blur.
												GameObject.Find ("SALE_200").GetComponent<DateTime_CHECKER> ().countdown_next (1);
												HIDE_OTHER_ACTIONS ();
												
												
												
												GameObject.Find ("SALE_200").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_200").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												break;	
											}
										case "SALE 300 NOT NOW":
											{

												GameObject.Find ("SALE_300").GetComponent<DateTime_CHECKER> ().countdown_next (1);
												HIDE_OTHER_ACTIONS ();
												GameObject.Find ("SALE_300").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_300").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												break;	
											}
											
										case "SALE 400 NOT NOW":
											{

												GameObject.Find ("SALE_400").GetComponent<DateTime_CHECKER> ().countdown_next (1);
												HIDE_OTHER_ACTIONS ();
												
												GameObject.Find ("SALE_400").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_400").GetComponent<scale_by_state> ().hide_faster_and_faster = true;


												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												break;	
											}
											
											
										case "SALE 1000 NOT NOW":
											{

												GameObject.Find ("SALE_1000").GetComponent<DateTime_CHECKER> ().countdown_next (1);
												HIDE_OTHER_ACTIONS ();
												
												GameObject.Find ("SALE_1000").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("SALE_1000").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												break;	
											}
											
										case "ACTION 500 YES":
											{
												// Each action offer's YES shows an ad only when one
												// is ready. It stores the time and calls the
												// matching handler by name 0.5 s later. Without a
												// ready ad the press does nothing.
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_500_YES", 0.5f);
												}
												break;	
											}
											
										case "ACTION 500 NOT NOW":
											{
												
												// The 500 offer's NOT NOW restarts its countdown
												// with 1, while the other action offers pass 2.
												GameObject.Find ("ACTION_500").GetComponent<DateTime_CHECKER> ().countdown_next (1);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
										case "ACTION XP BOOST YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_XP_BOOST_YES", 0.5f);
												}



												break;	
											}
										case "ACTION XP BOOST NOT NOW":
											{
												
												// Restarts this offer's countdown with 2 and hides
												// the other offers.
												GameObject.Find ("ACTION_XP_BOOST").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
											
										case "ACTION HYPER SPINS YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_HYPER_SPINS_YES", 0.5f);
												}
												break;	
											}
										case "ACTION HYPER SPINS NOT NOW":
											{
												
												GameObject.Find ("ACTION_HYPER_SPINS").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
										case "ACTION 2X LUCK YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_2X_LUCK_YES", 0.5f);
												}
												break;	
											}
										case "ACTION 2X LUCK NOT NOW":
											{
												
												GameObject.Find ("ACTION_2X_LUCK").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
										case "ACTION 2X WINS YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_2X_WINS_YES", 0.5f);
												}
												break;	
											}
										case "ACTION 2X WINS NOT NOW":
											{
												
												GameObject.Find ("ACTION_2X_WINS").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
										case "ACTION FREE SPINS YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_FREE_SPINS_YES", 0.5f);
												}
												break;	
											}
										case "ACTION FREE SPINS NOT NOW":
											{
												
												GameObject.Find ("ACTION_FREE_SPINS").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
										case "ACTION UNLOCK NEW WORLD YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_UNLOCK_NEW_WORLD_YES", 0.5f);
												}
												break;	
											}
										case "ACTION UNLOCK NEW WORLD NOT NOW":
											{
												
												GameObject.Find ("ACTION_UNLOCK_NEW_WORLD").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
										case "ACTION UNLOCK MINIGAME YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_UNLOCK_MINIGAME_YES", 0.5f);
												}
												
												break;	
											}
										case "ACTION UNLOCK MINIGAME NOT NOW":
											{
												
												GameObject.Find ("ACTION_UNLOCK_MINIGAME").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
										case "ACTION LEVELUP YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_LEVELUP_YES", 0.5f);
												}
												break;	
											}
										case "ACTION LEVELUP NOT NOW":
											{
												
												GameObject.Find ("ACTION_LEVELUP").GetComponent<DateTime_CHECKER> ().countdown_next (2);
												HIDE_OTHER_ACTIONS ();
												
												break;	
											}
											
											
										case "ACTION EXTRA SPIN YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_EXTRA_SPIN_YES", 0.5f);
												}
												break;	
											}
										case "ACTION EXTRA SPIN NOT NOW":
											{
												
												
												// Declining the extra wheel spin hides the offer and
												// ends the wheel through end_wos.
												GameObject.Find ("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
												
												ALL.SLOTS_LINK.end_wos ();
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												
												
												break;	
											}
											
											
										case "ACTION EXTRA CHEST YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_EXTRA_CHEST_YES", 0.5f);
												}
												
												break;	
											}
										case "ACTION EXTRA CHEST NOT NOW":
											{
												// Declining the extra chest ends whichever chest
												// game exists, checked in this order: treasure, many
												// chests, roll. Only the first found is ended.
												if (GameObject.FindObjectOfType<TREASURE_MANAGER_SCRIPT> () != null) {
													
													GameObject.FindObjectOfType<TREASURE_MANAGER_SCRIPT> ().end_game (false);
												}
												else if (GameObject.FindObjectOfType<MANY_CHESTS_MANAGER> () != null) {
													
													GameObject.FindObjectOfType<MANY_CHESTS_MANAGER> ().end_game ();
												} else if (GameObject.FindObjectOfType<ROLL_MANAGER> () != null) {
													
													GameObject.FindObjectOfType<ROLL_MANAGER> ().end_game (false);
												}
												
												GameObject.Find ("ACTION_EXTRA_CHEST").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("ACTION_EXTRA_CHEST").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
												
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												break;	
											}
											
											
										case "ACTION EXTRA DICE YES":
											{
												if (SLOTS.je_inter_reklama_ready (true)) {
													SLOTS.Zobraz_inter_reklamu (true);
													pom_time = Time.realtimeSinceStartup;
													this.Invoke ("ACTION_EXTRA_DICE_YES", 0.5f);
												}
												
												break;	
											}
											
											
										case "ACTION EXTRA DICE NOT NOW":
											{
												
												
												// Declining the extra dice hides the offer, then
												// ends the dice game, or the coin game if there is
												// no dice game.
												GameObject.Find ("ACTION_EXTRA_DICE").GetComponent<scale_by_state> ().state = 0;
												GameObject.Find ("ACTION_EXTRA_DICE").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
												
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

												if (GameObject.FindObjectOfType<DICE_MANAGER> () != null) {
													GameObject.FindObjectOfType<DICE_MANAGER> ().end_game (false);
												} else if (GameObject.FindObjectOfType<COIN_MANAGER> () != null) {
													GameObject.FindObjectOfType<COIN_MANAGER> ().end_game (false);
												}
												
												break;	
											}
											
											
										case "shouw count hyper spins":
											{
												// Spawns a floating number at z = -8.5 in front of
												// the button, showing how many hyper spins are left.
												ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, new Vector3 (transform.position.x, transform.position.y, -8.5f), Quaternion.identity);					
												
												ALL.pom_obj.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("HYPER SPINS COUNTER");
												// A longer, slower, white, larger floating text than
												// the reward "+N" texts: odpocet 450, alpha factor
												// 0.25, rise 0.01 and font size 350.
												ALL.pom_obj.GetComponent<SelfDestroyTimer> ().odpocet = 450;
												ALL.pom_obj.GetComponent<UpAndFade> ().alpha_multiply = 0.25f;
												ALL.pom_obj.GetComponent<UpAndFade> ().move_up = 0.01f;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().fontSize = 350;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().color = Color.white;
												
												break;	
											}
										case "shouw count 2x luck":
											{
												
												ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, new Vector3 (transform.position.x, transform.position.y, -8.5f), Quaternion.identity);					
												
												// The same floating count for the 2x luck uses left.
												ALL.pom_obj.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("2X LUCK COUNTER");
												ALL.pom_obj.GetComponent<SelfDestroyTimer> ().odpocet = 450;
												ALL.pom_obj.GetComponent<UpAndFade> ().alpha_multiply = 0.25f;
												ALL.pom_obj.GetComponent<UpAndFade> ().move_up = 0.01f;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().fontSize = 350;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().color = Color.white;
												
												break;	
											}
										case "shouw count xp boost":
											{
												
												ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, new Vector3 (transform.position.x, transform.position.y, -8.5f), Quaternion.identity);					
												
												// The same floating count for the XP boost uses
												// left.
												ALL.pom_obj.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("XP BOOST COUNTER");
												ALL.pom_obj.GetComponent<SelfDestroyTimer> ().odpocet = 450;
												ALL.pom_obj.GetComponent<UpAndFade> ().alpha_multiply = 0.25f;
												ALL.pom_obj.GetComponent<UpAndFade> ().move_up = 0.01f;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().fontSize = 350;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().color = Color.white;
												
												break;	
											}
										case "shouw count 2x wins":
											{
												
												ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, new Vector3 (transform.position.x, transform.position.y, -8.5f), Quaternion.identity);					
												
												// The same floating count for the 2x wins uses left.
												ALL.pom_obj.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("2X WINS COUNTER");
												ALL.pom_obj.GetComponent<SelfDestroyTimer> ().odpocet = 450;
												ALL.pom_obj.GetComponent<UpAndFade> ().alpha_multiply = 0.25f;
												ALL.pom_obj.GetComponent<UpAndFade> ().move_up = 0.01f;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().fontSize = 350;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().color = Color.white;
												
												break;	
											}
										case "shouw count free spins":
											{

												
												ALL.pom_obj = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, new Vector3 (transform.position.x, transform.position.y, -8.5f), Quaternion.identity);					
												
												// The same floating count for the free spins left.
												ALL.pom_obj.GetComponent<TextMesh> ().text = "" + PlayerPrefs.GetInt ("FREE SPINS COUNTER");
												ALL.pom_obj.GetComponent<SelfDestroyTimer> ().odpocet = 450;
												ALL.pom_obj.GetComponent<UpAndFade> ().alpha_multiply = 0.25f;
												ALL.pom_obj.GetComponent<UpAndFade> ().move_up = 0.01f;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().fontSize = 350;
												ALL.pom_obj.GetComponent<UpAndFade> ().GetComponent<TextMesh> ().color = Color.white;
												
												break;	
											}
											
										case "dice game odd":
											{
												// Odd passes 0 and even passes 1 to the dice throw,
												// both with 1.0 as the second argument.
												GameObject.FindObjectOfType<DICE_MANAGER> ().hod_kocky (0, 1.0f);
												break;	
											}
											
										case "dice game even":
											{
												GameObject.FindObjectOfType<DICE_MANAGER> ().hod_kocky (1, 1.0f);
												break;	
											}
											
										case "coin game odd":
											{
												// The coin toss takes the same 0 or 1 choice and 1.0
												// argument.
												GameObject.FindObjectOfType<COIN_MANAGER> ().hod_coinu (0, 1.0f);
												break;	
											}
											
										case "coin game even":
											{
												GameObject.FindObjectOfType<COIN_MANAGER> ().hod_coinu (1, 1.0f);
												break;	
											}
											
											
										case "STEP BACK":
											{
												
												// Calls SLOTS.STEP_BACK with false.
												SLOTS.STEP_BACK (false);
												break;	
											}
											
										case "options rate game":
											{
												// Clears the stored rating so the star buttons work
												// again, brings the rating window in and scales the
												// options away.
												PlayerPrefs.SetInt ("GAME_RATED", 0);
												
												GameObject.Find ("rate_game_window").GetComponent<goTo2> ().state = 1;
												
												GameObject.Find ("options_screen").GetComponent<scale_by_state> ().state = 0;
												
												min_time_to_press_any_button_again = 60;
												break;	
											}
											
										case "daily bonus 1":
											{ 
												// Each daily bonus can be claimed once per cycle
												// while its own flag is 0. Claiming sets the flag
												// and moves "current daily bonus" on by one.
												if (PlayerPrefs.GetInt ("daily bonus 1") == 0) {
													
													PlayerPrefs.SetInt ("daily bonus 1", 1);							
													PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
													
													delayed_daily_bonus_hide ();
													GameObject.Find ("db_1_done").GetComponent<SpriteRenderer> ().enabled = true;
													// Day rewards are 1000, 1500, 2500, 1000, 1500 and
													// 2500 coins for days 1 to 6, and 5000 for day 7.
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);
													
													// Each claim restarts the daily window's countdown,
													// so the next day waits for it.
													GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DAILY REWARD\n+1000 COINS");
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();
													ALL.FX_MANAGER_LINK.particle_efekt2 = true;
													
													
													// Day 1 locks buttons for 120 frames and opens
													// quests through delayed_open_quest_screen after 1
													// s. Days 2 to 6 use 140 frames and call
													// open_quest_screen directly.
													min_time_to_press_any_button_again = 120;

													Invoke ("delayed_open_quest_screen", 1);

												}		
												
												break;	
											}
											
										case "daily bonus 2":
											{ 
												if (PlayerPrefs.GetInt ("daily bonus 2") == 0) {
													
													PlayerPrefs.SetInt ("daily bonus 2", 1);	
													PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
													
													delayed_daily_bonus_hide ();
													GameObject.Find ("db_2_done").GetComponent<SpriteRenderer> ().enabled = true;
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1500);
													
													GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DAILY REWARD\n+1500 COINS");
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();
													ALL.FX_MANAGER_LINK.particle_efekt2 = true;
													
													
													min_time_to_press_any_button_again = 140;
													Invoke ("open_quest_screen", 1);
												}			
												
												
												break;	
											}
											
										case "daily bonus 3":
											{ 
												if (PlayerPrefs.GetInt ("daily bonus 3") == 0) {
													
													PlayerPrefs.SetInt ("daily bonus 3", 1);			
													PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
													
													delayed_daily_bonus_hide ();
													GameObject.Find ("db_3_done").GetComponent<SpriteRenderer> ().enabled = true;
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 2500);
													
													GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DAILY REWARD\n+2500 COINS");
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();
													ALL.FX_MANAGER_LINK.particle_efekt2 = true;
													
													
													min_time_to_press_any_button_again = 140;
													Invoke ("open_quest_screen", 1);
												}			
												
												break;	
											}
											
										case "daily bonus 4":
											{ 
												if (PlayerPrefs.GetInt ("daily bonus 4") == 0) {
													
													PlayerPrefs.SetInt ("daily bonus 4", 1);		
													PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
													
													delayed_daily_bonus_hide ();
													GameObject.Find ("db_4_done").GetComponent<SpriteRenderer> ().enabled = true;
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);
													
													GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DAILY REWARD\n+1000 COINS");
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();
													ALL.FX_MANAGER_LINK.particle_efekt2 = true;
													
													min_time_to_press_any_button_again = 140;
													Invoke ("open_quest_screen", 1);
													
												}			
												break;	
											}
											
										case "daily bonus 5":
											{ 
												if (PlayerPrefs.GetInt ("daily bonus 5") == 0) {
													
													PlayerPrefs.SetInt ("daily bonus 5", 1);		
													PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
													
													delayed_daily_bonus_hide ();
													GameObject.Find ("db_5_done").GetComponent<SpriteRenderer> ().enabled = true;
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1500);
													
													GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
													
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DAILY REWARD\n+1500 COINS");
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													
													SLOTS.refresh_money ();
													ALL.FX_MANAGER_LINK.particle_efekt2 = true;
													
													min_time_to_press_any_button_again = 140;
													
													
													Invoke ("open_quest_screen", 1);
												}			
												
												break;	
											}
											
										case "daily bonus 6":
											{ 
												if (PlayerPrefs.GetInt ("daily bonus 6") == 0) {
													
													PlayerPrefs.SetInt ("daily bonus 6", 1);
													PlayerPrefs.SetInt ("current daily bonus", PlayerPrefs.GetInt ("current daily bonus") + 1);
													
													delayed_daily_bonus_hide ();
													GameObject.Find ("db_6_done").GetComponent<SpriteRenderer> ().enabled = true;
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 2500);
													
													GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DAILY REWARD\n+2500 COINS");
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													
													SLOTS.refresh_money ();
													ALL.FX_MANAGER_LINK.particle_efekt2 = true;
													
													min_time_to_press_any_button_again = 140;
													
													Invoke ("open_quest_screen", 1);
													
												}			
												break;	
											}
											
										case "daily bonus 7":
											{ 
												if (PlayerPrefs.GetInt ("daily bonus 7") == 0) {
													
													// Day 7 clears all seven flags and sets the current
													// day back to 1, so the next claim starts a new
													// cycle.
													PlayerPrefs.SetInt ("daily bonus 1", 0);
													PlayerPrefs.SetInt ("daily bonus 2", 0);
													PlayerPrefs.SetInt ("daily bonus 3", 0);
													PlayerPrefs.SetInt ("daily bonus 4", 0);
													PlayerPrefs.SetInt ("daily bonus 5", 0);
													PlayerPrefs.SetInt ("daily bonus 6", 0);
													PlayerPrefs.SetInt ("daily bonus 7", 0);
													
													PlayerPrefs.SetInt ("current daily bonus", 1);
													
													
													delayed_daily_bonus_hide ();
													
													GameObject.Find ("db_7_done").GetComponent<SpriteRenderer> ().enabled = true;
													PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 5000);
													
													GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
													FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("DAILY REWARD\n+5000 COINS");
													ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
													SLOTS.refresh_money ();
													ALL.FX_MANAGER_LINK.particle_efekt2 = true;
													
													// The longest lockout, 150 frames, before the quest
													// screen opens 1 s later.
													min_time_to_press_any_button_again = 150;
													
													Invoke ("open_quest_screen", 1);
													
												}			
												break;	
											}
											
											
										case "wheel of fortune timed":
											{ 
												// The timed wheel starts only when its countdown is
												// ready, and starting it restarts the countdown.
												if (GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER> ().ready_to_action == true) {
													
													START_MINIGAME_WHEEL ();
													GameObject.Find ("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER> ().countdown_next (1);
													
												}			
												
												break;	
											}
											
											
											
										case "action no internet not now":
											{
												// Declining the no-internet offer is handled by
												// not_now_internet.
												not_now_internet ();
												
												break;	
											}
											
											
										case "action no internet refresh":
											{
												// Counts as online only when the device reports
												// carrier data or a local network.
												if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
													
													// Once online and ready, the reward countdown
													// restarts with 500, the offer hides and 1000 coins
													// are added. Online but not ready does nothing.
													if (GameObject.Find ("ACTION_NO_INTERNET").GetComponent<DateTime_CHECKER> ().ready_to_action == true) {
														GameObject.Find ("ACTION_NO_INTERNET").GetComponent<DateTime_CHECKER> ().countdown_next (500);

														
														GameObject.Find ("ACTION_NO_INTERNET").GetComponent<scale_by_state> ().state = 0;
														GameObject.Find ("ACTION_NO_INTERNET").GetComponent<scale_by_state> ().hide_faster_and_faster = true;
														
														PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 1000);
														
														FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE ("CONNECTED TO INTERNET\n+1000 COINS REWARD");
														ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
														SLOTS.refresh_money ();
														ALL.FX_MANAGER_LINK.particle_efekt2 = true;
														
														ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
													}
												} else {
													// Offline, only a floating "Connecting..." text
													// appears in front of the button.
													GameObject animated_text = (GameObject)GameObject.Instantiate (Camera.main.GetComponent<SLOTS> ().reward_boom_prefab, transform.position + new Vector3 (0, 0, -0.5f), Quaternion.identity);
													animated_text.GetComponent<TextMesh> ().text = "Connecting...";
												}
												
												break;	
											}
											
											
										case "daily bonus":
											{ 
												// The daily window opens only when its countdown is
												// ready and the current day is 7 or less.
												if (GameObject.Find ("daily_bonus_window").GetComponent<DateTime_CHECKER> ().ready_to_action == true && PlayerPrefs.GetInt ("current daily bonus") <= 7) {
													
													DAILY_BONUS_SCRIPT.open_daily_window ();
												}			
												
												break;	
											}
											
											
										case "12h levelup":
											{
												
												// The 12-hour level-up works only when its countdown
												// is ready.
												if (GameObject.Find ("level_up").GetComponent<DateTime_CHECKER> ().ready_to_action) {
													
													Instantiate (ALL.SLOTS_LINK.reward_jackpot_prefab, this.transform.position, Quaternion.identity);

													ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
													
													GameObject.Find ("level_up").GetComponent<DateTime_CHECKER> ().countdown_next (1);	
													
													// Sets the spin counter to the number stored for the
													// current level. For example, at level 6 it reads
													// "levelup_req_spins_6".
													PlayerPrefs.SetInt ("spin_counter", PlayerPrefs.GetInt ("levelup_req_spins_" + PlayerPrefs.GetInt ("level")));
													
													GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().state = 0;
													GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;
												}
												break;
											}
											
										case "open last sale":
											{
												
												// Reopens the last sale shown: 200 or 300, with the
												// shop force-closed first. Any other stored value
												// makes the press do nothing.
												if (PlayerPrefs.GetInt ("LAST_OPENED_SALE2") == 200) {
													
													BRUTAL_CLOSE_PURCHASE ();
													ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

													// Sets SLOTS.SALE_klud_timer to 3900 and locks
													// buttons for 100 frames.
													SLOTS.SALE_klud_timer = 3900;
													GameObject.Find ("SALE_200").GetComponent<scale_by_state> ().state = 1;

													GameObject.Find ("SALE_200").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
													min_time_to_press_any_button_again = 100;

												} else if (PlayerPrefs.GetInt ("LAST_OPENED_SALE2") == 300) {
													
													BRUTAL_CLOSE_PURCHASE ();
													ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;


													SLOTS.SALE_klud_timer = 3900;

													GameObject.Find ("SALE_300").GetComponent<scale_by_state> ().state = 1;

													GameObject.Find ("SALE_300").GetComponent<scale_by_state> ().hide_faster_and_faster = false;
													min_time_to_press_any_button_again = 100;
												}
												
												
												break;
											}
											
										case "hourly bonus":
											{
												
												// When the hourly bonus is ready, its countdown
												// restarts and the hourly reward game is spawned
												// under the name TREASURE_GAME.
												if (GameObject.Find ("hourly_bonus").GetComponent<DateTime_CHECKER> ().ready_to_action) {
													GameObject.Find ("hourly_bonus").GetComponent<DateTime_CHECKER> ().countdown_next (1);

													ALL.pom_obj = GameObject.Instantiate(ALL.SLOTS_LINK.HOURLY_REWARD_GAME);
													ALL.pom_obj.name = "TREASURE_GAME";

													// A 60-frame lockout, no blur, and the bonus screen
													// scales away behind the new game.
													min_time_to_press_any_button_again = 60;
													
													ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;

													GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().state = 0;
													GameObject.Find ("bonus_screen").GetComponent<scale_by_state> ().move_away_when_too_small = true;
												}
												break;
											}
											
											
										case "minigame risk choose popup":
											{
												// Stops auto spin, and does nothing more while a
												// spin is still in progress.
												stop_autospin_if_active ();
												if (SLOTS.spinning_in_progress == false) {
													// The wheel minigame starts at once. Every other
													// minigame first asks for a stake.
													if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_WHEEL) {
														
														enter_current_minigame ();	
													} else {
														
														ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;

														
														GameObject.Find ("minigame_risk").GetComponent<scale_by_state> ().state = 1;
														
														GameObject.Find ("minigame_type_icon").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite;

														// Each stake is a share of the coins, clamped and
														// rounded down to hundreds: 10 % between 100 and
														// 2500, 25 % between 200 and 10,000, 75 % between
														// 500 and 25,000. For example, 12,345 coins gives
														// 1200, 3000 and 9200.
														GameObject.Find ("minigame_risk").transform.Find ("option1").transform.Find ("txt").GetComponent<TextMesh> ().text = "" + (Mathf.Floor (Mathf.Max (100, Mathf.Min (PlayerPrefs.GetInt ("money") * 0.1f, 2500)) / 100) * 100);

														GameObject.Find ("minigame_risk").transform.Find ("option2").transform.Find ("txt").GetComponent<TextMesh> ().text = "" + (Mathf.Floor (Mathf.Max (200, Mathf.Min (PlayerPrefs.GetInt ("money") * 0.25f, 10000)) / 100) * 100);

														GameObject.Find ("minigame_risk").transform.Find ("option3").transform.Find ("txt").GetComponent<TextMesh> ().text = "" + (Mathf.Floor (Mathf.Max (500, Mathf.Min (PlayerPrefs.GetInt ("money") * 0.75f, 25000)) / 100) * 100);
														
														
														
														// The headline shows the average multiplier of the
														// minigame whose icon is on the entry button. With
														// no matching icon it stays empty.
														ALL.pom_string2 = "";
														if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_CARDS) {
															ALL.pom_string2 = SLOTS.MINIGAME_CARDS_AVG_MULTIPLIER;
														}else	if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_SHELL) {
															ALL.pom_string2 =SLOTS.MINIGAME_SHELLS_AVG_MULTIPLIER;
														}else	if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_TREASURE) {
															ALL.pom_string2 = SLOTS.MINIGAME_TREASURE_AVG_MULTIPLIER;
														}else	if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_DICE) {
															ALL.pom_string2 = SLOTS.MINIGAME_DICES_AVG_MULTIPLIER;
														}else	if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_COIN) {
															ALL.pom_string2 = SLOTS.MINIGAME_COINS_AVG_MULTIPLIER;
														}else	if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_ROLL) {
															ALL.pom_string2 = SLOTS.MINIGAME_ROLL_AVG_MULTIPLIER;
														}else	if (GameObject.Find ("button_mini_game_enter").GetComponent<SpriteRenderer> ().sprite == ALL.SLOTS_LINK.minigame_icon_enter_MANY_CHESTS) {
															ALL.pom_string2 = SLOTS.MINIGAME_MANY_CHESTS_AVG_MULTIPLIER;
														}
														GameObject.Find ("minigame_risk").transform.Find ("txt_nadpis").GetComponent<TextMesh> ().text = "CHOOSE BET & WIN " + ALL.pom_string2;
														
														// Shows the current coins next to the choices.
														GameObject.Find ("txt_score_help").GetComponent<TextMesh> ().text = "" + (PlayerPrefs.GetInt ("money"));
														
													}
													// The 50-frame lockout is set only when the press
													// was handled, that is, when no spin was running.
													min_time_to_press_any_button_again = 50;
												}	
												break;	
											}
											
											
											
										case "minigame risk choose popup close":
											{
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;


												GameObject.Find ("minigame_risk").GetComponent<scale_by_state> ().state = 0;
												min_time_to_press_any_button_again = 50;
												break;	
											}
											
											
											
										case "minigame risk choose 1":
											{
												
												// The stake is parsed from this button's own "txt"
												// child, which is the number written by the popup,
												// and stored as MINIGAME_CURRENT_RISK_LEVEL.
												PlayerPrefs.SetInt ("MINIGAME_CURRENT_RISK_LEVEL", int.Parse (this.transform.Find ("txt").GetComponent<TextMesh> ().text));
												
												GameObject.Find ("minigame_risk").GetComponent<scale_by_state> ().state = 0;
												
												// The stake is taken from the coins, and a negative
												// result is raised to 0. For example, 300 coins with
												// a 500 stake ends at 0.
												PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - int.Parse (this.transform.Find ("txt").GetComponent<TextMesh> ().text));
												
												if (PlayerPrefs.GetInt ("money") < 0) {
													PlayerPrefs.SetInt ("money", 0);
												}
												SLOTS.refresh_money ();
												
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												// The minigame starts after the coins have been
												// refreshed and the blur removed.
												enter_current_minigame ();
												min_time_to_press_any_button_again = 50;
												break;	
											}
											
										case "minigame risk choose 2":
											{

												
												
												// Same steps for the second stake.
												PlayerPrefs.SetInt ("MINIGAME_CURRENT_RISK_LEVEL", int.Parse (this.transform.Find ("txt").GetComponent<TextMesh> ().text));
												
												GameObject.Find ("minigame_risk").GetComponent<scale_by_state> ().state = 0;
												
												PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - int.Parse (this.transform.Find ("txt").GetComponent<TextMesh> ().text));
												
												if (PlayerPrefs.GetInt ("money") < 0) {
													PlayerPrefs.SetInt ("money", 0);
												}
												SLOTS.refresh_money ();
												
												
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												enter_current_minigame ();
												min_time_to_press_any_button_again = 50;
												break;	
											}
											
										case "minigame risk choose 3":
											{
												
												
												
												// Same steps for the third stake.
												PlayerPrefs.SetInt ("MINIGAME_CURRENT_RISK_LEVEL", int.Parse (this.transform.Find ("txt").GetComponent<TextMesh> ().text));
												
												GameObject.Find ("minigame_risk").GetComponent<scale_by_state> ().state = 0;
												
												PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - int.Parse (this.transform.Find ("txt").GetComponent<TextMesh> ().text));
												
												if (PlayerPrefs.GetInt ("money") < 0) {
													PlayerPrefs.SetInt ("money", 0);
												}
												
												SLOTS.refresh_money ();
												
												ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
												enter_current_minigame ();
												min_time_to_press_any_button_again = 50;
												break;	
											}
										case "minigame enter":
											{
												
												// Enters the current minigame directly, with no
												// stake popup and no spin check.
												enter_current_minigame ();
												
												break;	
											}	
											
										}	
										
										
									}
								}
							}
						}
					}
				}
			}
		}
		
	}
}
