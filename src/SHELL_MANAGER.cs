/*
 * Runs a three-shell game in which the winning shell is the object named shell2. start_shuffle
 * sets started; FixedUpdate then calls tick every 10th step after step 100 until 15 swaps are
 * done, and then reveals the shells and enables their buttons. shells_list is kept in slot order
 * from left to right, so the index passed to choose_win names a slot, and the object now in that
 * slot decides the result. A win adds win_txt's amount to the saved money, and both outcomes start
 * the fade on SHELL_GAME.
 */
using UnityEngine;
using System.Collections.Generic;

public class SHELL_MANAGER : MonoBehaviour
{
	public int state = 0;
	public int timer = 0;
	public List<GameObject> shells_list;
	/// <summary>
	/// Previous swap pair, which tick uses to avoid repeating the same swap twice in a row.
	/// </summary>
	public int bb1 = -1;
	public int bb2 = -1;
	public int aa1 = -1;
	public int aa2 = -1;
	public bool started;
	/// <summary>
	/// x positions of slots 0, 1 and 2; pos2 defaults to 0.
	/// </summary>
	private float pos1 = -4.59f;
	private float pos2;
	private float pos3 = 4.59f;
	private int schuffle_count;

	void Awake ()
	{
		shells_list = new List<GameObject>();
		shells_list.Add(transform.Find("shell1").gameObject);
		shells_list.Add(transform.Find("shell2").gameObject);
		shells_list.Add(transform.Find("shell3").gameObject);
		// Shell buttons stay off until zobraz_volbu_skrupiniek enables them after shuffling.
		Button.setAllButtonsInMainHangarActive("button_shell_1", false);
		Button.setAllButtonsInMainHangarActive("button_shell_2", false);
		Button.setAllButtonsInMainHangarActive("button_shell_3", false);
		// Prize text that end_game later parses as an int.
		GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" +
			PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_SHELLS_WIN_MULTIPLIER;
	}

	public void start_shuffle ()
	{
		started = true;
		transform.Find("shell2").GetComponent<FX_CONTINUITY>().enabled = true;
		Button.setAllButtonsInMainHangarActive("button_shuffle", false);
	}

	public void zobraz_volbu_skrupiniek ()
	{
		shells_list[0].GetComponent<FX_CONTINUITY>().timer = 20;
		shells_list[1].GetComponent<FX_CONTINUITY>().timer = 20;
		shells_list[2].GetComponent<FX_CONTINUITY>().timer = 20;
		shells_list[0].GetComponent<FX_CONTINUITY>().state = 1;
		shells_list[1].GetComponent<FX_CONTINUITY>().state = 1;
		shells_list[2].GetComponent<FX_CONTINUITY>().state = 1;
		Button.setAllButtonsInMainHangarActive("button_shell_1", true);
		Button.setAllButtonsInMainHangarActive("button_shell_2", true);
		Button.setAllButtonsInMainHangarActive("button_shell_3", true);
	}

	public void switch_two_shells (int i, int j)
	{
		// Counts toward the 15 swaps that FixedUpdate waits for, and hides the ball during
		// shuffling.
		schuffle_count ++;
		GameObject.Find("shell_ball").GetComponent<SpriteRenderer>().enabled = false;
		//hide ball
		GameObject aaa = shells_list[i];
		GameObject bbb = shells_list[j];
		// Swapping the list entries keeps index equal to slot. aaa and bbb still hold the objects
		// that started at i and j, and these now animate to each other's slots.
		GameObject temp = shells_list[i];
		shells_list[i] = shells_list[j];
		shells_list[j] = temp;
		aaa.GetComponent<FX_CONTINUITY>().enabled = true;
		bbb.GetComponent<FX_CONTINUITY>().enabled = true;
		aaa.GetComponent<FX_CONTINUITY>().timer = 0;
		aaa.GetComponent<FX_CONTINUITY>().state = 0;
		bbb.GetComponent<FX_CONTINUITY>().timer = 0;
		bbb.GetComponent<FX_CONTINUITY>().state = 0;
		// Both shells use state timers of 5 and 10 and speed 3 for their two waypoints.
		aaa.GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 5;
		aaa.GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 10;
		bbb.GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 5;
		bbb.GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 10;
		aaa.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[0] = 3f;
		aaa.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[1] = 3f;
		bbb.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[0] = 3f;
		bbb.GetComponent<FX_CONTINUITY>().list_of_positions_SPEED[1] = 3f;
		float aaa_x = 0;
		float bbb_x = 0;
		if (i == 0) {aaa_x = pos1;}
		if (i == 1) {aaa_x = pos2;}
		if (i == 2) {aaa_x = pos3;}
		if (j == 0) {bbb_x = pos1;}
		if (j == 1) {bbb_x = pos2;}
		if (j == 2) {bbb_x = pos3;}
		// One shell arcs above the midpoint (y 2.25) and the other below it (y −1.25), so their
		// paths do not cross. For example, with i=0 and j=2, aaa moves via (0, 2.25) to (4.59,
		// 0.25) and bbb via (0, −1.25) to (−4.59, 0.25).
		aaa.GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3((aaa_x + bbb_x) / 2, 2.25f, -0.7f); //hot
		aaa.GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3(bbb_x, 0.25f, -0.7f);
		bbb.GetComponent<FX_CONTINUITY>().list_of_positions[0] = new Vector3((aaa_x + bbb_x) / 2, -1.25f, -0.7f); //cold
		bbb.GetComponent<FX_CONTINUITY>().list_of_positions[1] = new Vector3(aaa_x, 0.25f, -0.7f);
	}

	void FixedUpdate () 
	{
		if (started) {
			if (schuffle_count < 15) { //15 switches total
				timer ++;
				// The first swap happens at timer 110 and then every 10 steps, so the 15th lands
				// at 250.
				if (timer > 100 && timer % 10 == 0) {
					tick();
				}
			} else {
				// started turns false in the same step, so the reveal is queued only once.
				Invoke("zobraz_volbu_skrupiniek", 0.4f);
				started = false;
			}
		}
	}

	public void tick ()
	{
		// aa1 is 0 or 1, and adding 1 or 2 modulo 3 always gives a different aa2, so pairs {0,1},
		// {0,2} and {1,2} can all occur.
		aa1 =  Random.Range(0, 2);
		aa2 = (aa1 + Random.Range(1, 3)) % 3;
		// A repeat of the previous pair, in either order, is retried recursively; only one of the
		// three pairs is excluded, so each tick ends with exactly one swap.
		if ((aa1 == bb1 && aa2 == bb2) 
			|| (aa1 == bb2 && aa2 == bb1)) {
			tick();
			return;
		} 
		bb1 = aa1;
		bb2 = aa2;
		switch_two_shells(aa1, aa2);
	}

	public void choose_win (int num)
	{
		Button.setAllButtonsInMainHangarActive("button_shell_1", false);
		Button.setAllButtonsInMainHangarActive("button_shell_2", false);
		Button.setAllButtonsInMainHangarActive("button_shell_3", false);
		// num is a 0-based slot while button names are 1-based; the chosen button stays visible
		// but loses its collider and is darkened to a quarter brightness.
		Button.setAllButtonsInMainHangarActive("button_shell_" + (num + 1), true);
		Button.setAllCollidersActive("button_shell_" + (num + 1), false);
		GameObject.Find("button_shell_" + (num + 1)).GetComponent<SpriteRenderer>().color = (Color.black * 3 + Color.white) / 4f;
		shells_list[num].GetComponent<FX_CONTINUITY>().enabled = true;
		shells_list[num].GetComponent<FX_CONTINUITY>().timer = 0;
		shells_list[num].GetComponent<FX_CONTINUITY>().state = 0;
		// Lifts the chosen shell to y 2.18 and back down to 0.25 at its current x, using longer
		// state timers of 100.
		shells_list[num].GetComponent<FX_CONTINUITY>().list_of_state_timer[0] = 100;
		shells_list[num].GetComponent<FX_CONTINUITY>().list_of_state_timer[1] = 100;
		shells_list[num].GetComponent<FX_CONTINUITY>().list_of_positions[0] = 
			new Vector3(shells_list[num].transform.localPosition.x, 2.18f, -0.7f); //hot
		shells_list[num].GetComponent<FX_CONTINUITY>().list_of_positions[1] = 
			new Vector3(shells_list[num].transform.localPosition.x, 0.25f, -0.7f);
		// The result depends on which object now sits in the slot; on a win, the ball appears 0.5
		// below the shell and shifted +0.5 on z.
		if (shells_list[num].name == "shell2") {
			GameObject.Find("shell_ball").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("shell_ball").transform.position = shells_list[num].transform.position - new Vector3(0, 0.5f, -0.5f);
			GameObject.Find("shell_ball").transform.Find("fx").GetComponent<scale_by_state>().state = 1;
			Invoke("end_game_suc_delayed", 1.6f);
		} else {
			Invoke("end_game_suc_failed", 1.2f);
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
		if (successfull) {
			ALL.FX_MANAGER_LINK.shell_game_reward_fx = true;
			ALL.FX_MANAGER_LINK.shell_game_reward_fx_cislo = GameObject.Find("win_txt").GetComponent<TextMesh>().text;
			// int.Parse reads the prize text set in Awake; text that is not an integer would make
			// it throw here.
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text));
			SLOTS.refresh_money();
			ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
		}
		// The fade starts after a win and after a loss.
		GameObject.Find("SHELL_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
	}
}
