/*
 * Plays one-shot sounds on request. Other code sets a zvuk_ flag, and the next FixedUpdate plays
 * the paired clip and clears the flag, so several requests before that step produce one sound.
 * Flags are checked in a fixed order at set volumes. soundless, the mission-win sound and the
 * rolling sound also cancel a pending click. koleso_rolling uses Invoke to play a run of rolling
 * sounds, one second apart, based on the wheel's timer.
 */
using UnityEngine;

public class SOUND_MANAGER : MonoBehaviour {

	/// <summary>
	/// Taken from this object in Start; every PlayOneShot below except mission win goes through it.
	/// </summary>
	private AudioSource audio;

	/// <summary>
	/// Cancels only a pending click, not other queued sounds.
	/// </summary>
	public  bool soundless;
	public  bool zvuk_klik;
	public  bool zvuk_missia_win;

	public  bool zvuk_koleso_reward_defend;
	public  bool zvuk_koleso_reward_money;
	public  bool zvuk_koleso_reward_dia;
	public  bool zvuk_koleso_reward_event;
	public  bool zvuk_koleso_rolling;

	public  bool zvuk_fx_1;
	public  bool zvuk_fx_2;
	public  bool zvuk_fx_3;
	public  bool zvuk_fx_4;
	public  bool zvuk_fx_5;
	public  bool zvuk_fx_6;

	public  bool zvuk_fx_7;
	public  bool zvuk_fx_8;
	public  bool zvuk_fx_9;
	public  bool zvuk_fx_10;
	public  bool zvuk_fx_11;
	public  bool zvuk_fx_12;
	public  bool zvuk_fx_13;

	public  bool zvuk_cards;
	public  bool zvuk_5items;
	public  bool zvuk_fail;
	public  bool zvuk_fail2;
	public  bool zvuk_line;
	public  bool zvuk_wheel;
	public  bool zvuk_tap1;
	public  bool zvuk_tap2;
	public  bool zvuk_tap3;

	
	public  AudioClip _zvuk_klik;
	public  AudioClip _zvuk_missia_win;
	public  AudioClip _zvuk_koleso_reward_defend;
	public  AudioClip _zvuk_koleso_reward_money;
	public  AudioClip _zvuk_koleso_reward_dia;
	public  AudioClip _zvuk_koleso_reward_event;
	public  AudioClip _zvuk_koleso_rolling;

	public  AudioClip _zvuk_fx_1;
	public  AudioClip _zvuk_fx_2;
	public  AudioClip _zvuk_fx_3;
	public  AudioClip _zvuk_fx_4;
	public  AudioClip _zvuk_fx_5;
	public  AudioClip _zvuk_fx_6;
	public  AudioClip _zvuk_fx_7;
	public  AudioClip _zvuk_fx_8;
	public  AudioClip _zvuk_fx_9;
	public  AudioClip _zvuk_fx_10;
	public  AudioClip _zvuk_fx_11;
	public  AudioClip _zvuk_fx_12;
	public  AudioClip _zvuk_fx_13;

	public  AudioClip _zvuk_cards;

	public  AudioClip _zvuk_wheel;
	public  AudioClip _zvuk_roulette;
	public  AudioClip _zvuk_5items;
	public  AudioClip _zvuk_fail;
	public  AudioClip _zvuk_fail2;
	public  AudioClip _zvuk_line;
	public  AudioClip _zvuk_tap1;
	public  AudioClip _zvuk_tap2;
	public  AudioClip _zvuk_tap3;


	// Use this for initialization
	void Start () {
		audio = GetComponent <AudioSource> ();      
	}

	void FixedUpdate () {

		if (soundless) { 
			zvuk_klik = false;
			soundless = false;

		}

		// Plays through the main camera's AudioSource instead of this object's.
		if (zvuk_missia_win) {
			zvuk_missia_win = false;
			zvuk_klik = false;
			Camera.main.GetComponent<AudioSource> ().PlayOneShot(_zvuk_missia_win,1f);
		}

		if (zvuk_koleso_reward_defend) {
			zvuk_koleso_reward_defend = false;
			audio.PlayOneShot(_zvuk_koleso_reward_defend,1f);
		}
		if (zvuk_koleso_reward_money) {
			zvuk_koleso_reward_money = false;
			audio.PlayOneShot(_zvuk_koleso_reward_money,1f);
		}
		if (zvuk_koleso_reward_dia) {
			zvuk_koleso_reward_dia = false;
			audio.PlayOneShot(_zvuk_koleso_reward_dia,1f);
		}
		if (zvuk_koleso_reward_event) {
			zvuk_koleso_reward_event = false;
			audio.PlayOneShot(_zvuk_koleso_reward_event,1f);
		}
		if (zvuk_koleso_rolling) {
			zvuk_koleso_rolling = false;
			zvuk_klik = false;
			audio.PlayOneShot(_zvuk_koleso_rolling,0.75f);
		}


		// Effects 1 to 5 play at half volume; 6 to 13 play at full volume.
		if (zvuk_fx_1) {
			zvuk_fx_1 = false;
			audio.PlayOneShot(_zvuk_fx_1,0.5f);
		}

		if (zvuk_fx_2) {
			zvuk_fx_2 = false;
			audio.PlayOneShot(_zvuk_fx_2,0.5f);
		}

		if (zvuk_fx_3) {
			zvuk_fx_3 = false;
			audio.PlayOneShot(_zvuk_fx_3,0.5f);
		}

		if (zvuk_fx_4) {
			zvuk_fx_4 = false;
			audio.PlayOneShot(_zvuk_fx_4,0.5f);
		}

		if (zvuk_fx_5) {
			zvuk_fx_5 = false;
			audio.PlayOneShot(_zvuk_fx_5,0.5f);
		}

		if (zvuk_fx_6) {
			zvuk_fx_6 = false;
			audio.PlayOneShot(_zvuk_fx_6,1f);
		}

		if (zvuk_fx_7) {
			zvuk_fx_7 = false;
			audio.PlayOneShot(_zvuk_fx_7,1f);
		}
		if (zvuk_fx_8) {
			zvuk_fx_8 = false;
			audio.PlayOneShot(_zvuk_fx_8,1f);
		}
		if (zvuk_fx_9) {
			zvuk_fx_9 = false;
			audio.PlayOneShot(_zvuk_fx_9,1f);
		}
		if (zvuk_fx_10) {
			zvuk_fx_10 = false;
			audio.PlayOneShot(_zvuk_fx_10,1f);
		}
		if (zvuk_fx_11) {
			zvuk_fx_11 = false;
			audio.PlayOneShot(_zvuk_fx_11,1f);
		}
		if (zvuk_fx_12) {
			zvuk_fx_12 = false;
			audio.PlayOneShot(_zvuk_fx_12,1f);
		}
		if (zvuk_fx_13) {
			zvuk_fx_13 = false;
			audio.PlayOneShot(_zvuk_fx_13,1f);
		}


		if (zvuk_line) {
			zvuk_line = false;
			audio.PlayOneShot(_zvuk_line);
		}

 
		// Checked last, so an earlier flag in the same step can clear the click before it plays.
		if (zvuk_klik) {
			zvuk_klik = false;
			audio.PlayOneShot(_zvuk_klik);
		}
	}

	/// <summary>
	/// Plays 1 + timer/15 sounds, truncated. For example, a timer of 40 gives 3 sounds at 0, 1 and
	/// 2 seconds. The print logs the timer.
	/// </summary>
	public void koleso_rolling()
	{
		print (FindObjectOfType<KOLESO_ROTATION_SCRIPT> ().rotating_timer);

		int pom = 1+(int)(FindObjectOfType<KOLESO_ROTATION_SCRIPT> ().rotating_timer / 15)	;

		for(int i=0;i<pom;i++)
		{
			Invoke("koleso_rolling2",(i*1.0f));
		}
	}

	/// <summary>
	/// Called by name through Invoke, so renaming it stops the scheduled sounds.
	/// </summary>
	public void koleso_rolling2()
	{
		audio.PlayOneShot(_zvuk_koleso_rolling,0.75f);
	}
}
