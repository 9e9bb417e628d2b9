/*
 * Runs a pick-the-chest minigame. Awake hides a treasure in one of five chests and shows the
 * prize. start_roll queues timed Invoke calls that briefly reveal the chests, close them, kick the
 * rotor's spin speed in random directions, slow it down and then unlock the chest buttons.
 * FixedUpdate eases the rotor's z rotation toward speed_to_reach on every physics step while
 * speed_to_reach decays, so each kick fades out. choose_win settles a pick and allows one miss
 * before losing. end_game adds win_txt's value to the saved money and starts the fade on ROLL_GAME
 * in either case.
 */
using UnityEngine;

public class ROLL_MANAGER : MonoBehaviour
{


	public Sprite chest_closed_prefab;
	public Sprite chest_opened_gold_prefab;
	public Sprite chest_opened_nothing_prefab;
	private Transform rotor;
	/// <summary>
	/// Target z speed that the rotor eases toward; check_speed clamps it to ±14 after every kick,
	/// and it shrinks by slower on each fixed step.
	/// </summary>
	public float speed_to_reach;
	/// <summary>
	/// Weight of the current speed in FixedUpdate's averaging, so higher values make the rotor
	/// respond more slowly; every kick resets it to 5..19.
	/// </summary>
	private int zrychlovanie = 20;
	/// <summary>
	/// Decay factor applied to speed_to_reach on each fixed step: 0.99 during the roll, 0.88 after
	/// choose and 0.95 after choose3.
	/// </summary>
	private float slower = 0.99f;
	private int old_dir = 1; //let speed be pozitive or negative in first roll move
	/// <summary>
	/// Chest that holds the gold, from 1 to 5, because the upper bound of Random.Range for ints is
	/// exclusive.
	/// </summary>
	private int treasure_at_index;
	public bool opened_second_chest;
	/// <summary>
	/// Picks still allowed; choose_win ignores clicks once this reaches zero.
	/// </summary>
	public int number_of_openings = 1;

	void Awake ()
	{
		rotor = GameObject.Find("rotor").transform;
		treasure_at_index = Random.Range(1,6);
		// Chest buttons stay off until choose2 runs at 8.5 s, so no pick is possible while the
		// rotor spins.
		GameObject.Find("rollchest1").GetComponent<Button>().enabled = false;
		GameObject.Find("rollchest2").GetComponent<Button>().enabled = false;
		GameObject.Find("rollchest3").GetComponent<Button>().enabled = false;
		GameObject.Find("rollchest4").GetComponent<Button>().enabled = false;
		GameObject.Find("rollchest5").GetComponent<Button>().enabled = false;
		// The prize is the stored risk level times the roll multiplier; end_game parses this text
		// back as an int, so it must stay a plain integer.
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" +
			PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_ROLL_WIN_MULTIPLIER;
	}

	void FixedUpdate ()
	{
		// Weighted average of the current speed and the target. With zrychlovanie 20, a current
		// speed of 0 and a target of 14, the new speed is 14/21 ≈ 0.67, so the rotor reaches the
		// target over many steps.
		rotor.GetComponent<rotateThis>().rot = ALL.newVector3(0,0,(rotor.GetComponent<rotateThis>().rot.z * zrychlovanie + speed_to_reach) / (zrychlovanie + 1));
		// Decay keeps each kick temporary: at 0.99 a speed of 14 falls to about 5.1 after 100
		// steps.
		speed_to_reach *= slower;
	}

	public void start_roll ()
	{
		// Darkens the shuffle button to a quarter brightness (alpha stays 1) and switches off its
		// collider and shine effect.
		GameObject.Find("button_shuffle").GetComponent<SpriteRenderer>().color = (Color.white + Color.black * 3) / 4f;
		GameObject.Find("button_shuffle").GetComponent <BoxCollider>().enabled = false;
		GameObject.Find("button_shuffle").GetComponent<_2dxFX_Shiny_Reflect>().enabled = false;
		// Invoke finds methods by name, so the open_chest_N and close_chest_N names must match.
		// Chests open 0.25 s apart, from 0.25 s to 1.25 s, and all close together at 2.25 s.
		for (int i = 1; i < 6; i++) {
			Invoke("open_chest_" + i, i * 0.25f);
			Invoke("close_chest_" + i, 2.25f);
		}
		Invoke("change_direction_or_speed0", 2.4f);
		Invoke("change_direction_or_speed1", 4.4f);
		Invoke("change_direction_or_speed2", 5.65f);
		Invoke("change_direction_or_speed3", 6.65f);
		// Each extra kick has a 50% chance; together the extra kicks land between 2.5 s and 6 s,
		// before braking starts.
		if (Random.Range(0,100) < 50) {
			Invoke("change_direction_or_speed0", 2 + Random.Range(0.5f, 2.5f));
		}
		if (Random.Range(0,100) < 50) {
			Invoke("change_direction_or_speed0", 2.5f + Random.Range(0.5f, 2.5f));
		}
		if (Random.Range(0,100) < 50) {
			Invoke("change_direction_or_speed1", 3 + Random.Range(0.5f, 2.5f));
		}
		if (Random.Range(0,100) < 50) {
			Invoke("change_direction_or_speed2", 3.5f + Random.Range(0.5f, 2.5f));
		}
		// choose at 8 s steepens the decay to 0.88 to brake the rotor, choose2 unlocks the buttons
		// and choose3 eases the decay to 0.95.
		Invoke("choose", 8);
		Invoke("choose2", 8.5f);
		Invoke("choose3", 8.75f);
	}

	public void open_chest_1 ()
	{
		// Only the treasure chest shows gold; chests 2 to 5 repeat this pattern.
		if (treasure_at_index == 1) {
			GameObject.Find("rollchest1").GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
		} else {
			GameObject.Find("rollchest1").GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
		}
	}
	public void open_chest_2 ()
	{
		if (treasure_at_index == 2) {
			GameObject.Find("rollchest2").GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
		} else {
			GameObject.Find("rollchest2").GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
		}
	}
	public void open_chest_3 ()
	{
		if (treasure_at_index == 3) {
			GameObject.Find("rollchest3").GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
		} else {
			GameObject.Find("rollchest3").GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
		}
	}
	public void open_chest_4 ()
	{
		if (treasure_at_index == 4) {
			GameObject.Find("rollchest4").GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
		} else {
			GameObject.Find("rollchest4").GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
		}
	}
	public void open_chest_5 ()
	{
		if (treasure_at_index == 5) {
			GameObject.Find("rollchest5").GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
		} else {
			GameObject.Find("rollchest5").GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
		}
	}
	public void close_chest_1 ()
	{
		GameObject.Find("rollchest1").GetComponent<SpriteRenderer>().sprite = chest_closed_prefab;
	}
	public void close_chest_2 ()
	{
		GameObject.Find("rollchest2").GetComponent<SpriteRenderer>().sprite = chest_closed_prefab;
	}
	public void close_chest_3 ()
	{
		GameObject.Find("rollchest3").GetComponent<SpriteRenderer>().sprite = chest_closed_prefab;
	}
	public void close_chest_4 ()
	{
		GameObject.Find("rollchest4").GetComponent<SpriteRenderer>().sprite = chest_closed_prefab;
	}
	public void close_chest_5 ()
	{
		GameObject.Find("rollchest5").GetComponent<SpriteRenderer>().sprite = chest_closed_prefab;
	}

	//MOVING CHANGE ZONE
	public void change_direction_or_speed0 ()
	{
		// Picks a new easing weight of 5..19 and adds 1.75 × 7..31 (12.25 to 54.25) in the
		// direction given by rndm_dir. check_speed then clamps the result: 0 + 17.5 becomes 14,
		// while 14 − 12.25 leaves 1.75.
		zrychlovanie = Random.Range(5, 20);
		speed_to_reach += 1.75f * Random.Range(7,32) * rndm_dir();
		check_speed();
	}
	/// <summary>
	/// Same as change_direction_or_speed0; only the multiplier ranges differ (9..34, 11..36 and
	/// 10..29 in the three variants).
	/// </summary>
	public void change_direction_or_speed1 ()
	{
		zrychlovanie = Random.Range(5, 20);
		speed_to_reach += 1.75f * Random.Range(9,35) * rndm_dir();
		check_speed();
	}
	public void change_direction_or_speed2 ()
	{
		zrychlovanie = Random.Range(5, 20);
		speed_to_reach += 1.75f * Random.Range(11,37) * rndm_dir();
		check_speed();
	}
	public void change_direction_or_speed3 ()
	{
		zrychlovanie = Random.Range(5, 20);
		speed_to_reach += 1.75f * Random.Range(10,30) * rndm_dir();
		check_speed();
	}
	public void check_speed ()
	{
		if (speed_to_reach > 14) {
			speed_to_reach = 14;
		}
		if (speed_to_reach < -14) {
			speed_to_reach = -14;
		}
	}
	public void choose ()
	{
		slower = 0.88f;
	}
	public void choose2 ()
	{
		GameObject.Find("rollchest1").GetComponent<Button>().enabled = true;
		GameObject.Find("rollchest2").GetComponent<Button>().enabled = true;
		GameObject.Find("rollchest3").GetComponent<Button>().enabled = true;
		GameObject.Find("rollchest4").GetComponent<Button>().enabled = true;
		GameObject.Find("rollchest5").GetComponent<Button>().enabled = true;
		GameObject.Find("txt_choose_is_ready").GetComponent < MeshRenderer > ().enabled = true;
	}
	public void choose3 ()
	{
		slower = 0.95f;
	}
	public int rndm_dir ()
	{
		// Uses the shared static ALL.pom_int10 as scratch space, so every call overwrites its
		// value.
		ALL.pom_int10 = 0;
		if (Random.Range(0,100) < 50) {
			ALL.pom_int10 = -1;
		} else {
			ALL.pom_int10 =  1;
		}
		// Random.Range(0,100) returns 0..99, so this test always passes when the coin flip equals
		// old_dir. Traced through, each call returns −old_dir; the first call returns −1, and
		// old_dir changes only on a matching flip.
		if (old_dir == ALL.pom_int10 && Random.Range(0,100) < 175) {
			ALL.pom_int10 = -ALL.pom_int10;
			old_dir = ALL.pom_int10;
		}
		return ALL.pom_int10;
	}

	public void choose_win (int num)
	{
		// Once number_of_openings is zero, clicks do nothing; a second pick counts only if this
		// public field is raised again after the first pick.
		if (number_of_openings > 0) {
			number_of_openings --;
		} else {
			return;
		}
		if (treasure_at_index == num) {
			// On a hit, shows gold and the jackpot effect at the chest, then pays out after 1.6 s.
			GameObject.Find("rollchest" + num).GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
			Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("rollchest" + num).transform.position, new Quaternion());
			Invoke("end_game_suc_delayed", 1.6f); 
		} else {
			GameObject.Find("rollchest" + num).GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
			// On a miss, disables only this chest's Button. The first miss opens the extra-chest
			// screen after 1.4 s; the second ends the game without a payout.
			GameObject.Find("rollchest" + num).GetComponent<Button>().enabled = false;
			if (!opened_second_chest) { //prilezitost na druhe otvorenie
				opened_second_chest = true;
				Invoke("delayed_extra_chest", 1.4f);
			} else {
				Invoke("end_game_suc_failed", 1.4f);
			}
		}
	}
	//CHOOSE WIN & END
	public void end_game_suc_delayed ()
	{
		end_game(true);
	}
	public void end_game_suc_failed ()
	{
		end_game(false);
	}
	public void end_game (bool successfull = false)
	{
		print("end_game  " + successfull);

		if (successfull) {
			ALL.FX_MANAGER_LINK.treasure_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.treasure_game_reward_fx_cislo = GameObject.Find("win_txt").GetComponent<TextMesh>().text;
			// int.Parse reads the prize text set in Awake; text that is not an integer would make
			// it throw before the fade starts.
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text));
			SLOTS.refresh_money();
			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
		}

		// The fade runs after a win and after a loss.
		GameObject.Find("ROLL_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}

	public void delayed_extra_chest ()
	{
		// Turns on the blur and shows the ACTION_EXTRA_CHEST panel by setting its state to 1.
		ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
	}
	
}
