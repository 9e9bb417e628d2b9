/*
 * Turns one-shot request flags, which other scripts set through public fields, into visual and
 * sound effects. On each FixedUpdate, every flag is checked and cleared. Then a prefab is spawned,
 * a sound flag is set on ALL.SOUND_MANAGER_LINK, or a shake or particle timer is started. Some
 * handlers raise other flags that are consumed further down the same call. A particle request
 * loads a per-effect counter, and that counter holds the particle system's emission on until it
 * reaches zero. Board positions come from fixed column X, row Y and depth Z values, and a static
 * helper spawns floating text near the centre.
 */
using UnityEngine;

/// <summary>
/// Fields mostly come in pairs: a public bool that other code sets to request an effect, and a
/// prefab or particle object that the matching block in FixedUpdate uses. The static text helper
/// and the tap reward blocks reach the component through ALL.FX_MANAGER_LINK rather than this, so
/// that link has to point at a live instance.
/// </summary>
public class FX_MANAGER : MonoBehaviour {

	/// <summary>
	/// Collectable booster requests. Each one that is set spawns its own prefab at the prefab's
	/// stored position and sets zvuk_fx_5, and several set in one step all spawn.
	/// </summary>
	public bool fx_b_collectables_soccer;
	public bool fx_b_collectables_ocean;
	public bool fx_b_collectables_oasis;
	public bool fx_b_collectables_jungle;
	public bool fx_b_collectables_booty_hunt;
	public bool fx_b_collectables_egypt;
	public bool fx_b_collectables_beach;
	public bool fx_b_collectables_sushi;
	public bool fx_b_collectables_hockey;

	/// <summary>
	/// Text prefab for vypis_text_na_screen_DEFAULT_MIDDLE. It must carry a TextMesh, an UpAndFade
	/// component and children named fx_a to fx_d.
	/// </summary>
	public GameObject fx_text_prefab;
	
	public GameObject fx_b_collectables_soccer_prefab;
	public GameObject fx_b_collectables_ocean_prefab;
	public GameObject fx_b_collectables_oasis_prefab;
	public GameObject fx_b_collectables_jungle_prefab;
	public GameObject fx_b_collectables_booty_hunt_prefab;
	public GameObject fx_b_collectables_egypt_prefab;
	public GameObject fx_b_collectables_beach_prefab;
	public GameObject fx_b_collectables_sushi_prefab;
	public GameObject fx_b_collectables_hockey_prefab;

	/// <summary>
	/// Star requests. When star1 and star2 are both set without star3, FixedUpdate folds them into
	/// a single star3 effect instead of showing two.
	/// </summary>
	public bool fx_a_star1;
	public bool fx_a_star2;
	public bool fx_a_star3;
	
	public GameObject fx_a_star1_prefab;
	public GameObject fx_a_star2_prefab;
	public GameObject fx_a_star3_prefab;

	/// <summary>
	/// Spawn position used by the three boom prefabs only; other prefabs are spawned without a
	/// position argument.
	/// </summary>
	public Vector3 spawn_pos;

	/// <summary>
	/// Request for one coin particle effect picked at random in FixedUpdate.
	/// </summary>
	public bool random_money_fx;
	
	public bool fx_a_extra_spin;
	public bool fx_a_good;
	public bool fx_a_nice;
	public bool fx_a_super;
	public bool fx_a_brilliant;
	public bool fx_a_wow;
	public bool fx_a_well_done;
	public bool fx_a_perfect;
	public bool fx_a_ultra_score;
	public bool fx_a_mega_win;
	public bool fx_a_giga_win;
	public bool fx_a_extra_star_experience;
	/// <summary>
	/// Giga win collect request. The amount in fx_giga_win_collect_money is written into money_goto
	/// on the spawned effect's counter.
	/// </summary>
	public bool fx_giga_win_collect;
	public int fx_giga_win_collect_money;
	public bool fx_a_gigantic;
	
	public GameObject fx_a_extra_spin_prefab;
	public GameObject fx_a_good_prefab;
	public GameObject fx_a_wow_prefab;
	public GameObject fx_a_well_done_prefab;
	public GameObject fx_a_super_prefab;
	public GameObject fx_a_nice_prefab;
	public GameObject fx_a_brilliant_prefab;
	public GameObject fx_a_perfect_prefab;
	public GameObject fx_a_ultra_score_prefab;
	public GameObject fx_a_mega_win_prefab;
	public GameObject fx_a_giga_win_prefab;
	public GameObject fx_a_gigantic_prefab;
	public GameObject fx_giga_win_collect_prefab;
	public GameObject fx_a_extra_star_experience_prefab;

	public bool combo_2x_fx;
	public bool combo_3x_fx;
	public bool combo_4x_fx;
	public bool combo_5x_fx;
	public bool vertical_line_fx;
	public bool cards_game_reward_fx;
	public bool wheel_of_fortune_game_reward_fx;
	public bool roulette_game_reward_fx;
	public bool shell_game_reward_fx;
	public bool dice_game_reward_fx;
	public bool treasure_game_reward_fx;
	public bool hourly_treasure_game_reward_fx;
	public bool tap_exp_reward_fx;
	public bool tap_money_reward_fx;
	
	public GameObject tap_exp_reward_fx_prefab;
	public GameObject tap_money_reward_fx_prefab;
	
	public GameObject combo_2x_fx_prefab;
	public GameObject combo_3x_fx_prefab;
	public GameObject combo_4x_fx_prefab;
	public GameObject combo_5x_fx_prefab;
	public GameObject vertical_line_fx_prefab;
	public GameObject cards_game_reward_fx_prefab;
	public GameObject wheel_of_fortune_game_reward_fx_prefab;
	public GameObject roulette_game_reward_fx_prefab;
	public GameObject shell_game_reward_fx_prefab;
	public GameObject treasure_game_reward_fx_prefab;
	public GameObject hourly_treasure_game_reward_fx_prefab;
	public GameObject dice_game_reward_fx_prefab;
	
	/// <summary>
	/// Texts written into the reward labels of the matching game reward effects. They are shown
	/// exactly as given, so the caller formats the number.
	/// </summary>
	public string cards_game_reward_fx_cislo = string.Empty;
	public string wheel_of_fortune_game_reward_fx_cislo = string.Empty;
	public string roulette_game_reward_fx_cislo = string.Empty;
	public string shell_game_reward_fx_cislo = string.Empty;
	public string dice_game_reward_fx_cislo = string.Empty;
	public string treasure_game_reward_fx_cislo = string.Empty;
	public string hourly_treasure_game_reward_fx_cislo = string.Empty;

	public bool fx_a_exp_fragment_found;
	public GameObject fx_a_exp_fragment_found_prefab;
	
	public bool fx_a_money_fragment_found;
	public GameObject fx_a_money_fragment_found_prefab;
	
	/// <summary>
	/// new_world_unlocked supplies the sprite for the "tittle" child of the spawned effect.
	/// </summary>
	public bool new_world_unlocked_reward_fx;
	public Sprite new_world_unlocked;
	public GameObject new_world_unlocked_prefab;
	
	/// <summary>
	/// Name, progress text and reward sprite are copied into the qc_ labels when the quest
	/// completed effect is spawned, so they must be filled before the flag is handled.
	/// </summary>
	public bool quest_completed_reward_fx;
	public string quest_completed_name = string.Empty;
	public string quest_completed_plnenie = string.Empty;
	public Sprite quest_completed_reward_money_sprite;
	public GameObject quest_completed_reward_fx_prefab;
	
	public bool star_fall_fx;
	public bool coin_fall_fx;
	public bool diamond_fall_fx;
	public bool dollar_sign_fall_fx;
	public bool big_star_fall_fx;
	public bool confeti_fall_fx;
	public bool line1_lightup_fx;
	public bool line2_lightup_fx;
	public bool line3_lightup_fx;
	public bool line4_lightup_fx;
	public bool line5_lightup_fx;
	public bool coin_explo_fx;
	public bool coin_fountain_fx;
	public bool coin_side_waves_fx;
	public bool zemetrasenie_half_sec_fx;
	public bool zemetrasenie_one_sec_fx;
	public bool zemetrasenie_two_sec_fx;
	public bool whirl_in_fx;
	public bool whirl_out_fx;
	public bool free_spin_fx;
	public bool tri_ziare_left_fx;
	public bool tri_ziare_right_fx;
	public bool MUMMY_FX;
	public bool PIRATE_FX;
	public bool CASINO_FX;
	public bool BONES_FX;
	public bool TREASURE_FX;
	
	/// <summary>
	/// X positions of the five reel columns, indexed 0 to 4 by line_to_x_pos and used directly by
	/// the lightup and tri_ziare blocks.
	/// </summary>
	float line1_x = -4.977f;
	float line2_x = -2.686f;
	float line3_x = -0.395f;
	float line4_x = 1.927f;
	float line5_x = 4.203f;
	
	/// <summary>
	/// Y positions of the three rows. row1_y is the lowest, and row2_y is the middle row used for
	/// single-column effects.
	/// </summary>
	float row1_y = -1.97f;
	float row2_y = 0.25f;
	float row3_y = 2.57f;
	
	/// <summary>
	/// Depth values for board effects: line lightups spawn at za_liniami_pred_itemami_z and the
	/// vertical line at pred_liniami_z.
	/// </summary>
	float za_liniami_z = 15.57f;
	float za_liniami_pred_itemami_z = 13.5f;
	float pred_liniami_z = 7.93f;
	
	/// <summary>
	/// Column index for vertical_line_fx, passed to line_to_x_pos. Values outside 0 to 4 give X =
	/// -100.
	/// </summary>
	public int vertical_line_cislo_linie;
	
	public GameObject tri_ziare_prefab;
	
	public GameObject free_spin_prefab;
	
	public GameObject line_lightup_prefab;
	
	/// <summary>
	/// Scratch reference to the last tri_ziare copy, kept only so it can be rotated right after
	/// spawning.
	/// </summary>
	GameObject pom_obj;
	
	/// <summary>
	/// Timed particle requests. Each maps to a *_timer counter and a PFX_ object.
	/// ziara_zospodu_kratka and ziara_zospodu share one timer, as do stars_dazd_z_hora and
	/// stars_dazd_z_hora_shorter.
	/// </summary>
	public bool zablesky1;
	public bool zablesky2;
	public bool zablesky3;
	public bool anomaly;
	public bool ziara;
	public bool ziara_zospodu_kratka;
	public bool ziara_zospodu;
	public bool kruhovo_elektricky;
	public bool kruhovo_particlovy;
	public bool particle_z_okrajov1;
	public bool particle_z_okrajov2;
	public bool particle_zo_stredu;
	public bool particle_efekt1;
	public bool particle_efekt2;
	public bool particle_efekt3;
	public bool particle_efekt4;
	public bool particle_efekt5;
	public bool particle_efekt6;
	public bool mince_spread_zo_stredu;
	public bool mince_spread_zo_spodu;
	public bool mince_dazd_na_obrazovke;
	public bool mince_dazd_z_hora;
	public bool mince_dazd_z_dola;
	public bool mince_dazd_z_dola_nahodily;
	public bool mince_dazd_z_miesta_ktore_sa_pohybuje;
	public bool mince_dazd_vpravo;
	public bool mince_dazd_vlavo;
	public bool money_to_experience;
	public bool ruby_dazd_z_hora;
	public bool stars_dazd_z_hora;
	public bool stars_dazd_z_hora_shorter;
	public bool stvorlistok_dazd_z_hora;
	/// <summary>
	/// Countdowns in FixedUpdate steps, one per timed particle effect. While a countdown is above
	/// zero its emission is held on, and at zero it is switched off. They start at zero, so nothing
	/// emits until requested.
	/// </summary>
	int zablesky1_timer;
	int zablesky2_timer;
	int zablesky3_timer;
	int anomaly_timer;
	int ziara_timer;
	int ziara_zospodu_timer;
	int kruhovo_elektricky_timer;
	int kruhovo_particlovy_timer;
	int particle_z_okrajov1_timer;
	int particle_z_okrajov2_timer;
	int particle_zo_stredu_timer;
	int particle_efekt1_timer;
	int particle_efekt2_timer;
	int particle_efekt3_timer;
	int particle_efekt4_timer;
	int particle_efekt5_timer;
	int particle_efekt6_timer;
	int mince_spread_zo_stredu_timer;
	int mince_spread_zo_spodu_timer;
	int mince_dazd_na_obrazovke_timer;
	int mince_dazd_z_hora_timer;
	int mince_dazd_z_dola_timer;
	int mince_dazd_z_dola_nahodily_timer;
	int mince_dazd_z_miesta_ktore_sa_pohybuje_timer;
	int mince_dazd_vpravo_timer;
	int mince_dazd_vlavo_timer;
	int money_to_experience_timer;
	int ruby_dazd_z_hora_timer;
	int stars_dazd_z_hora_timer;
	int stvorlistok_dazd_z_hora_timer;

	/// <summary>
	/// Scene particle objects. Each must have a ParticleSystem component, since the countdown reads
	/// it with GetComponent every step.
	/// </summary>
	public GameObject PFX_zablesky1; 
	public GameObject PFX_zablesky2; 
	public GameObject PFX_zablesky3; 
	public GameObject PFX_anomaly;
	public GameObject PFX_ziara;
	public GameObject PFX_ziara_zospodu;
	public GameObject PFX_kruhovo_elektricky;
	public GameObject PFX_kruhovo_particlovy;
	public GameObject PFX_particle_z_okrajov1;
	public GameObject PFX_particle_z_okrajov2;
	public GameObject PFX_particle_zo_stredu;
	public GameObject PFX_particle_efekt1;
	public GameObject PFX_particle_efekt2;
	public GameObject PFX_particle_efekt3;
	public GameObject PFX_particle_efekt4;
	public GameObject PFX_particle_efekt5;
	public GameObject PFX_particle_efekt6;
	public GameObject PFX_mince_spread_zo_stredu;
	public GameObject PFX_mince_spread_zo_spodu;
	public GameObject PFX_mince_dazd_na_obrazovke;
	public GameObject PFX_mince_dazd_z_hora;
	public GameObject PFX_mince_dazd_z_dola;
	public GameObject PFX_mince_dazd_z_dola_nahodily;
	public GameObject PFX_mince_dazd_z_miesta_ktore_sa_pohybuje;
	public GameObject PFX_mince_dazd_vpravo;
	public GameObject PFX_mince_dazd_vlavo;
	public GameObject PFX_money_to_experience;
	public GameObject PFX_ruby_dazd_z_hora;
	public GameObject PFX_stars_dazd_z_hora;
	public GameObject PFX_stvorlistok_dazd_z_hora;
	
	/// <summary>
	/// Boom requests. Each spawns its prefab at spawn_pos and also asks for the short shake.
	/// </summary>
	public bool boom1;
	public bool boom2;
	public bool boom3;
	
	public GameObject boom1_prefab;
	public GameObject boom2_prefab;
	public GameObject boom3_prefab;
	
	/// <summary>
	/// Claim requests. Each only spawns its prefab, with no sound, shake or vibration.
	/// </summary>
	public bool claim_cards;
	public bool claim_shells;
	public bool claim_wheel;
	public bool claim_treasures;
	public bool claim_dices;
	public bool claim_coin;
	public bool claim_roll;
	public bool claim_many_chests;
	
	public GameObject fx_a_claim_cards;
	public GameObject fx_a_claim_shells;
	public GameObject fx_a_claim_wheel;
	public GameObject fx_a_claim_treasures;
	public GameObject fx_a_claim_dices;
	public GameObject fx_a_claim_coin;
	public GameObject fx_a_claim_roll;
	public GameObject fx_a_claim_many_chests;
	
	void Start () {
	
	}

	/// <summary>
	/// Maps a column index to its X position: 0 gives line1_x (-4.977) and 4 gives line5_x (4.203).
	/// Any other index prints a message and returns -100, which places the effect far outside the
	/// five columns.
	/// </summary>
	public float line_to_x_pos(int index)
	{
		switch(index)
		{
		case 0: return line1_x;
		case 1: return line2_x;
		case 2: return line3_x;
		case 3: return line4_x;
		case 4: return line5_x;
		}
		print("Chyba zly index pozicie X");
		return -100;
	}
	
	/// <summary>
	/// Picks one of six winning sound flags. Random.Range with int arguments excludes the upper
	/// bound, so 0 to 5 come out with equal chance. The draw goes through the shared ALL.pom_int6,
	/// so that field is overwritten on every call.
	/// </summary>
	public void play_random_winning_sound()
	{
		ALL.pom_int6 = Random.Range(0,6);
		switch(ALL.pom_int6)
		{
		case 0: ALL.SOUND_MANAGER_LINK.zvuk_fx_1 = true; break;
		case 1: ALL.SOUND_MANAGER_LINK.zvuk_fx_2 = true; break;
		case 2: ALL.SOUND_MANAGER_LINK.zvuk_fx_3 = true; break;
		case 3: ALL.SOUND_MANAGER_LINK.zvuk_fx_4 = true; break;
		case 4: ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true; break;
		case 5: ALL.SOUND_MANAGER_LINK.zvuk_fx_6 = true; break;
		}
	}
	
	 /// <summary>
	 /// Runs at the fixed step rate, so timer lengths count fixed steps, not frames. Each block
	 /// clears its flag before acting, so a request fires once, and setting a flag twice before the
	 /// next step still fires once. Block order matters: blocks that raise other flags (booms,
	 /// combos, random money, tap rewards) come before the blocks that read those flags, so the
	 /// follow-up starts in the same step.
	 /// </summary>
	 void FixedUpdate () {
		
		// HODENIE MINCI
		if(random_money_fx)
		{
			// Cleared first so the draw happens once per request.
			random_money_fx = false;
			
			// Random.Range(0,100) gives 0 to 99. The split is: 0-19 rain left, 20-39 rain right,
			// 40-59 spread from bottom, 60-80 spread from centre (21 values), 81-99 rain on screen
			// (19 values). The flag chosen here is loaded into its timer further down this call.
			ALL.pom_int = Random.Range(0,100);
			if(ALL.pom_int < 20) { mince_dazd_vlavo = true;}
			else if(ALL.pom_int < 40) { mince_dazd_vpravo = true;}
			else if(ALL.pom_int < 60) { mince_spread_zo_spodu = true;}
			else if(ALL.pom_int <= 80) { mince_spread_zo_stredu = true;}
			else if(ALL.pom_int <= 100) { mince_dazd_na_obrazovke = true;}
		}
		
		// EXTRA ODMENY
		if(free_spin_fx)
		{
			// Cleared only; this method spawns nothing for this request.
			free_spin_fx = false;
		}
		
		//////// BOOMs
		if(boom1)
		{
			boom1 = false;
			// The shake flag set on the next line is handled near the end of this call, so the
			// boom and the shake start in the same step.
			Instantiate(boom1_prefab,spawn_pos,default(Quaternion));
			zemetrasenie_half_sec_fx = true;
		}
		if(boom2)
		{
			boom2 = false;
			Instantiate(boom2_prefab,spawn_pos,default(Quaternion));
			zemetrasenie_half_sec_fx = true;
		}
		if(boom3)
		{
			boom3 = false;
			Instantiate(boom3_prefab,spawn_pos,default(Quaternion));
			zemetrasenie_half_sec_fx = true;
		}
		
		// FX BOOSTERS
		if(fx_b_collectables_soccer) { fx_b_collectables_soccer = false;  Instantiate(fx_b_collectables_soccer_prefab); ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_ocean) { fx_b_collectables_ocean = false;  Instantiate(fx_b_collectables_ocean_prefab);  ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_oasis) { fx_b_collectables_oasis = false; Instantiate(fx_b_collectables_oasis_prefab);  ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_jungle) { fx_b_collectables_jungle = false; Instantiate(fx_b_collectables_jungle_prefab);  ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_booty_hunt) { fx_b_collectables_booty_hunt = false; Instantiate(fx_b_collectables_booty_hunt_prefab);  ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_egypt) { fx_b_collectables_egypt = false; Instantiate(fx_b_collectables_egypt_prefab);  ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_beach) { fx_b_collectables_beach = false; Instantiate(fx_b_collectables_beach_prefab);  ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_sushi) { fx_b_collectables_sushi = false; Instantiate(fx_b_collectables_sushi_prefab);  ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		if(fx_b_collectables_hockey) { fx_b_collectables_hockey = false; Instantiate(fx_b_collectables_hockey_prefab); ALL.SOUND_MANAGER_LINK.zvuk_fx_5 = true;}
		
		// STARS
		if(fx_a_star1 && fx_a_star2 && !fx_a_star3)
		{
			fx_a_star1 = false;
			fx_a_star2 = false;
			fx_a_star3 = true;
		}
		// The star blocks run star3, star2, star1 in that order, each setting the same zvuk_fx_12
		// flag.
		if(fx_a_star3)
		{
			fx_a_star3 = false;
			Instantiate(fx_a_star3_prefab);
			ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		}
		if(fx_a_star2)
		{
			fx_a_star2 = false;
			Instantiate(fx_a_star2_prefab);
			ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		}
		if(fx_a_star1)
		{
			fx_a_star1 = false;
			Instantiate(fx_a_star1_prefab);
			ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		}
		
		// Spawns its prefab with no sound or shake.
		if(fx_a_extra_star_experience)
		{
			fx_a_extra_star_experience = false;
			Instantiate(fx_a_extra_star_experience_prefab);
		}
		
		if(claim_cards) { claim_cards = false; Instantiate(fx_a_claim_cards); } 
		if(claim_shells) { claim_shells = false; Instantiate(fx_a_claim_shells); } 
		if(claim_wheel) { claim_wheel = false; Instantiate(fx_a_claim_wheel); } 
		if(claim_treasures) { claim_treasures = false; Instantiate(fx_a_claim_treasures);  } 
		if(claim_dices) { claim_dices = false; Instantiate(fx_a_claim_dices);  } 
		if(claim_coin) { claim_coin = false; Instantiate(fx_a_claim_coin); } 
		if(claim_roll) { claim_roll = false; Instantiate(fx_a_claim_roll); } 
		if(claim_many_chests) { claim_many_chests = false; Instantiate(fx_a_claim_many_chests); } 
		
		// The progress sprite reflects the saved fragment count read at spawn time, so the count
		// should be stored before the next fixed step after the flag is set.
		if(fx_a_exp_fragment_found)
		{
			fx_a_exp_fragment_found = false;
			
			ALL.pom_obj = Instantiate(fx_a_exp_fragment_found_prefab);
			// PlayerPrefs.GetInt returns 0 for a missing key, and Mathf.Min caps the index at 5,
			// so a stored 7 shows entry 5; cisla_do_5 therefore needs at least six entries. The
			// lookup expects a child named "progress" with a SpriteRenderer.
			ALL.pom_obj.transform.Find("progress").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[Mathf.Min(PlayerPrefs.GetInt("experience fragment"), 5)];
		}
		if(fx_a_money_fragment_found)
		{
			fx_a_money_fragment_found = false;
			
			ALL.pom_obj = Instantiate(fx_a_money_fragment_found_prefab);
			// Same as the experience fragment block, using the "money fragment" count.
			ALL.pom_obj.transform.Find("progress").GetComponent<SpriteRenderer>().sprite = ALL.SLOTS_LINK.cisla_do_5[Mathf.Min(PlayerPrefs.GetInt("money fragment"), 5)];
		}
		
		// ANIMACIE
		if(combo_2x_fx) { combo_2x_fx = false; Instantiate(combo_2x_fx_prefab); zemetrasenie_half_sec_fx = true; SLOTS.tick_vibration=true;  }
		// Combos scale the shake: 2x and 3x ask for the short one, 4x for the medium and 5x for
		// the long. Only 2x also sets tick_vibration.
		if(combo_3x_fx) { combo_3x_fx = false; Instantiate(combo_3x_fx_prefab);  zemetrasenie_half_sec_fx = true;}
		if(combo_4x_fx) { combo_4x_fx = false; Instantiate(combo_4x_fx_prefab); zemetrasenie_one_sec_fx = true;}
		if(combo_5x_fx) { combo_5x_fx = false; Instantiate(combo_5x_fx_prefab); zemetrasenie_two_sec_fx = true;}
		// Vertical line at column vertical_line_cislo_linie, middle row, depth pred_liniami_z. For
		// example, index 2 gives (-0.395, 0.25, 7.93).
		if(vertical_line_fx) { vertical_line_fx = false;  Instantiate(vertical_line_fx_prefab, new Vector3(line_to_x_pos(vertical_line_cislo_linie), row2_y, pred_liniami_z), default(Quaternion));  zemetrasenie_one_sec_fx = true;}
		

		
		// extra_spin
		if(fx_a_extra_spin) { fx_a_extra_spin = false; Instantiate(fx_a_extra_spin_prefab); SLOTS.tick_vibration2 = true;}
		
		// Praise effects each play one random winning sound through play_random_winning_sound.
		// Mega and giga wins set zvuk_fx_13 instead.
		if(fx_a_good) { fx_a_good = false; Instantiate(fx_a_good_prefab); play_random_winning_sound();}
		if(fx_a_wow) { fx_a_wow = false; Instantiate(fx_a_wow_prefab); play_random_winning_sound();}
		if(fx_a_well_done) { fx_a_well_done = false; Instantiate(fx_a_well_done_prefab); play_random_winning_sound();}
		if(fx_a_super) { fx_a_super = false; Instantiate(fx_a_super_prefab); play_random_winning_sound();}
		if(fx_a_nice) { fx_a_nice = false; Instantiate(fx_a_nice_prefab); play_random_winning_sound();}
		if(fx_a_brilliant) { fx_a_brilliant = false; Instantiate(fx_a_brilliant_prefab); play_random_winning_sound();}
		if(fx_a_perfect) { fx_a_perfect = false; Instantiate(fx_a_perfect_prefab); play_random_winning_sound();}
		if(fx_a_ultra_score) { fx_a_ultra_score = false; Instantiate(fx_a_ultra_score_prefab); play_random_winning_sound();}
		if(fx_a_mega_win) { fx_a_mega_win = false; Instantiate(fx_a_mega_win_prefab); ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;}
		if(fx_a_giga_win) { fx_a_giga_win = false; Instantiate(fx_a_giga_win_prefab); ALL.SOUND_MANAGER_LINK.zvuk_fx_13 = true;}
		
		if(fx_giga_win_collect)
		{
			fx_giga_win_collect = false;
			// Instantiate runs before the lookup, so the tagged object found can be the copy just
			// made. The lookup needs an object tagged "giga win" with a child "txt" carrying
			// money_anim_napocitavanie.
			Instantiate(fx_giga_win_collect_prefab);
			// nastav mu money_goto
			GameObject.FindGameObjectWithTag("giga win").transform.Find("txt").GetComponent<money_anim_napocitavanie>().money_goto = fx_giga_win_collect_money;
		}
		
		// gigantic sets zvuk_fx_10, the same sound flag the game reward blocks use.
		if(fx_a_gigantic) { fx_a_gigantic = false; Instantiate(fx_a_gigantic_prefab); ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;}

		// GAME REWARD
		if(cards_game_reward_fx)
		{
			// Every game reward block follows one pattern: clear, set zvuk_fx_10, spawn, set
			// tick_vibration2, then write the *_cislo text into a label found by name. The label
			// is looked up after Instantiate, so a label that comes with the prefab is already in
			// the scene.
			cards_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(cards_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			GameObject.Find("FX_cards_game_reward_txt").GetComponent<TextMesh>().text = cards_game_reward_fx_cislo;
		}
		if(roulette_game_reward_fx)
		{
			roulette_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(roulette_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			GameObject.Find("FX_roulette_game_reward_txt").GetComponent<TextMesh>().text = roulette_game_reward_fx_cislo;
		}
		if(wheel_of_fortune_game_reward_fx)
		{
			wheel_of_fortune_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(wheel_of_fortune_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			GameObject.Find("FX_wheel_of_fortune_game_reward_txt").GetComponent<TextMesh>().text = wheel_of_fortune_game_reward_fx_cislo;
		}
		if(shell_game_reward_fx)
		{
			shell_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(shell_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			GameObject.Find("FX_shell_game_reward_txt").GetComponent<TextMesh>().text = shell_game_reward_fx_cislo;
		}
		if(treasure_game_reward_fx)
		{
			treasure_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(treasure_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			GameObject.Find("FX_treasure_game_reward_txt").GetComponent<TextMesh>().text = treasure_game_reward_fx_cislo;
		}
		if(hourly_treasure_game_reward_fx)
		{
			hourly_treasure_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(hourly_treasure_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			GameObject.Find("FX_hourly_treasure_game_reward_txt").GetComponent<TextMesh>().text = hourly_treasure_game_reward_fx_cislo;
		}
		if(dice_game_reward_fx)
		{
			dice_game_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(dice_game_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			GameObject.Find("FX_dice_game_reward_txt").GetComponent<TextMesh>().text = dice_game_reward_fx_cislo;
		}
		
		
		if(new_world_unlocked_reward_fx)
		{
			new_world_unlocked_reward_fx = false;
			Instantiate(new_world_unlocked_prefab);
			SLOTS.tick_vibration2 = true;
			
			// Needs an object tagged "new_world_unlocked" with a child "tittle" carrying a
			// SpriteRenderer.
			GameObject.FindGameObjectWithTag("new_world_unlocked").transform.Find("tittle").GetComponent<SpriteRenderer>().sprite = new_world_unlocked;
		}
		
		if(quest_completed_reward_fx)
		{
			quest_completed_reward_fx = false;
			Instantiate(quest_completed_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			// The three labels are found by name after spawning and take the quest fields as they
			// are at this moment.
			GameObject.Find("qc_txt_nadpis").GetComponent<TextMesh>().text = quest_completed_name;
			GameObject.Find("qc_txt_plnenie").GetComponent<TextMesh>().text = quest_completed_plnenie;
			GameObject.Find("qc_bg_odmena").GetComponent<SpriteRenderer>().sprite = quest_completed_reward_money_sprite;
		}
		
		
		// spin_counter grows by 1+tap_exp, and the text shows it. A star shower is then requested,
		// and it starts later in this same step.
		if(tap_exp_reward_fx) 
		{
			tap_exp_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(tap_exp_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			// Worked example: with tap_exp = 2, the label reads "+3" and spin_counter rises by 3.
			// A missing tap_exp reads as 0, giving "+1".
			GameObject.Find("tap_exp_reward_text").GetComponent<TextMesh>().text = "+"+(1+PlayerPrefs.GetInt ("tap_exp"));
			PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("spin_counter")+(1+PlayerPrefs.GetInt("tap_exp")));
			ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
		}
		// Money grows by 50*(1+tap_money), and the label shows it. refresh_money runs after the
		// save so the display shows the new total.
		if(tap_money_reward_fx) 
		{
			tap_money_reward_fx = false;
			ALL.SOUND_MANAGER_LINK.zvuk_fx_10 = true;
			Instantiate(tap_money_reward_fx_prefab);
			SLOTS.tick_vibration2 = true;
			
			// Worked example: with tap_money = 1, the label reads "+100 COINS" and money rises by
			// 100. A missing key gives 50.
			GameObject.Find("tap_money_reward_text").GetComponent<TextMesh>().text = "+"+(50*(1+PlayerPrefs.GetInt ("tap_money")))+" COINS";
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")+(50*(1+PlayerPrefs.GetInt("tap_money"))));
			SLOTS.refresh_money();
			// The coin rain request is loaded into its timer further down this call.
			ALL.FX_MANAGER_LINK.mince_dazd_na_obrazovke = true;
		}
		
		// LINE LIGHUP
		if(line1_lightup_fx) { line1_lightup_fx = false; Instantiate(line_lightup_prefab,new Vector3(line1_x,row2_y,za_liniami_pred_itemami_z),default(Quaternion)); }
		if(line2_lightup_fx) { line2_lightup_fx = false; Instantiate(line_lightup_prefab,new Vector3(line2_x,row2_y,za_liniami_pred_itemami_z),default(Quaternion)); }
		if(line3_lightup_fx) { line3_lightup_fx = false; Instantiate(line_lightup_prefab,new Vector3(line3_x,row2_y,za_liniami_pred_itemami_z),default(Quaternion)); }
		if(line4_lightup_fx) { line4_lightup_fx = false; Instantiate(line_lightup_prefab,new Vector3(line4_x,row2_y,za_liniami_pred_itemami_z),default(Quaternion)); }
		if(line5_lightup_fx) { line5_lightup_fx = false; Instantiate(line_lightup_prefab,new Vector3(line5_x,row2_y,za_liniami_pred_itemami_z),default(Quaternion)); }
		
		// TRIIII ZIARE
		if(tri_ziare_left_fx) 
		{
			tri_ziare_left_fx = false; 
			
			// Three copies go along the rising diagonal, from the lowest row at line1 through the
			// centre to the top row at line5, each turned 45 degrees about Z at depth -120.
			pom_obj = (GameObject) Instantiate(tri_ziare_prefab, new Vector3(line1_x,row1_y,-120f),default(Quaternion));
			pom_obj.transform.Rotate(new Vector3(0,0,45));
			
			pom_obj = (GameObject) Instantiate(tri_ziare_prefab, new Vector3(line3_x,row2_y,-120f),default(Quaternion));
			pom_obj.transform.Rotate(new Vector3(0,0,45));
			
			pom_obj = (GameObject) Instantiate(tri_ziare_prefab, new Vector3(line5_x,row3_y,-120f),default(Quaternion));
			pom_obj.transform.Rotate(new Vector3(0,0,45));
		}
		if(tri_ziare_right_fx) 
		{
			tri_ziare_right_fx = false; 
			
			// Mirror of the left variant: from the top row at line1 down to the lowest row at
			// line5, each turned -45 degrees.
			pom_obj = (GameObject) Instantiate(tri_ziare_prefab, new Vector3(line1_x,row3_y,-120f),default(Quaternion));
			pom_obj.transform.Rotate(new Vector3(0,0,-45));
			
			pom_obj = (GameObject) Instantiate(tri_ziare_prefab, new Vector3(line3_x,row2_y,-120f),default(Quaternion));
			pom_obj.transform.Rotate(new Vector3(0,0,-45));
			
			pom_obj = (GameObject) Instantiate(tri_ziare_prefab, new Vector3(line5_x,row1_y,-120f),default(Quaternion));
			pom_obj.transform.Rotate(new Vector3(0,0,-45));
		}
		
		// Shake length is a share of ALL.fps_current_1sec cast to int: at 60 it gives 12, 24 and
		// 36. All three blocks write the same Zemetras.time on SLOT_MACHINE, so when several are
		// set in one step the last wins. For example, boom plus combo 5x gives 36. A new shake
		// overwrites a running one's time.
		if(zemetrasenie_half_sec_fx) { zemetrasenie_half_sec_fx = false; GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int) (ALL.fps_current_1sec*0.2f); SLOTS.tick_vibration2 = true;  }
		if(zemetrasenie_one_sec_fx) { zemetrasenie_one_sec_fx = false; GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int) (ALL.fps_current_1sec*0.4f); SLOTS.tick_vibration3 = true;  }
		if(zemetrasenie_two_sec_fx) { zemetrasenie_two_sec_fx = false; GameObject.Find("SLOT_MACHINE").GetComponent<Zemetras>().time = (int) (ALL.fps_current_1sec*0.6f); SLOTS.tick_vibration3 = true;  }
		
		// Each request loads its timer. Loading it again while it runs restarts the count rather
		// than adding to it.
		if(zablesky1) { zablesky1 = false; zablesky1_timer = 50;}
		if(zablesky2) { zablesky2 = false; zablesky2_timer = 50;}
		if(zablesky3) { zablesky3 = false; zablesky3_timer = 50;}
		if(anomaly) { anomaly = false; anomaly_timer = 60;}
		if(ziara) { ziara = false; ziara_timer = 60;}
		// ziara_zospodu_kratka (80) and ziara_zospodu (120) load the same timer. If both are set
		// in one step, 120 wins because it is assigned later.
		if(ziara_zospodu_kratka) { ziara_zospodu_kratka = false; ziara_zospodu_timer = 80;}
		if(ziara_zospodu) { ziara_zospodu = false; ziara_zospodu_timer = 120;}
		if(kruhovo_elektricky) { kruhovo_elektricky = false; kruhovo_elektricky_timer = 60;}
		if(kruhovo_particlovy) { kruhovo_particlovy = false; kruhovo_particlovy_timer = 60;}
		if(particle_zo_stredu) { particle_zo_stredu = false; particle_zo_stredu_timer = 60;}
		if(particle_z_okrajov1) { particle_z_okrajov1 = false; particle_z_okrajov1_timer = 120;}
		if(particle_z_okrajov2) { particle_z_okrajov2 = false; particle_z_okrajov2_timer = 60;}
		// Lengths range from 10 steps (particle_efekt4) to 140 (particle_efekt3).
		if(particle_efekt1) { particle_efekt1 = false; particle_efekt1_timer = 60;}
		if(particle_efekt2) { particle_efekt2 = false; particle_efekt2_timer = 60;}
		if(particle_efekt3) { particle_efekt3 = false; particle_efekt3_timer = 140;}
		if(particle_efekt4) { particle_efekt4 = false; particle_efekt4_timer = 10;}
		if(particle_efekt5) { particle_efekt5 = false; particle_efekt5_timer = 80;}
		if(particle_efekt6) { particle_efekt6 = false; particle_efekt6_timer = 60;}
		if(mince_spread_zo_stredu) { mince_spread_zo_stredu = false; mince_spread_zo_stredu_timer = 45;}
		if(mince_spread_zo_spodu) { mince_spread_zo_spodu = false; mince_spread_zo_spodu_timer = 47;}
		if(mince_dazd_na_obrazovke) { mince_dazd_na_obrazovke = false; mince_dazd_na_obrazovke_timer = 47;}
		if(mince_dazd_z_hora) { mince_dazd_z_hora = false; mince_dazd_z_hora_timer = 50;}
		if(mince_dazd_z_dola) { mince_dazd_z_dola = false; mince_dazd_z_dola_timer = 80;}
		if(mince_dazd_z_dola_nahodily) { mince_dazd_z_dola_nahodily = false; mince_dazd_z_dola_nahodily_timer = 50;}
		if(mince_dazd_z_miesta_ktore_sa_pohybuje) { mince_dazd_z_miesta_ktore_sa_pohybuje = false; mince_dazd_z_miesta_ktore_sa_pohybuje_timer = 45;}
		if(mince_dazd_vpravo) { mince_dazd_vpravo = false; mince_dazd_vpravo_timer = 52;}
		if(mince_dazd_vlavo) { mince_dazd_vlavo = false; mince_dazd_vlavo_timer = 52;}
		if(money_to_experience) { money_to_experience = false; money_to_experience_timer = 40;}
		if(ruby_dazd_z_hora) { ruby_dazd_z_hora = false; ruby_dazd_z_hora_timer = 62;}
		if(stars_dazd_z_hora) { stars_dazd_z_hora = false; stars_dazd_z_hora_timer = 62;}
		// The shorter variant loads the shared stars timer with 18. Set together with
		// stars_dazd_z_hora, 18 wins because it comes later.
		if(stars_dazd_z_hora_shorter) { stars_dazd_z_hora_shorter = false; stars_dazd_z_hora_timer = 18;}
		if(stvorlistok_dazd_z_hora) { stvorlistok_dazd_z_hora = false; stvorlistok_dazd_z_hora_timer = 62;}
		
		// Countdown pattern used by every timed effect: decrement, hold emission on, and turn it
		// off on the step the timer reaches zero. From 50, emission is on across 50 steps, and the
		// last of them ends with it off. Because emission is set true every counting step,
		// anything else switching it off meanwhile is undone on the next step.
		if(zablesky1_timer >0) 
		{
			zablesky1_timer--;
			PFX_zablesky1.GetComponent<ParticleSystem>().enableEmission = true;
			if(zablesky1_timer==0) PFX_zablesky1.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(zablesky2_timer >0) 
		{
			zablesky2_timer--;
			PFX_zablesky2.GetComponent<ParticleSystem>().enableEmission = true;
			if(zablesky2_timer==0) PFX_zablesky2.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(zablesky3_timer >0) 
		{
			zablesky3_timer--;
			PFX_zablesky3.GetComponent<ParticleSystem>().enableEmission = true;
			if(zablesky3_timer==0) PFX_zablesky3.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(anomaly_timer >0) 
		{
			anomaly_timer--;
			PFX_anomaly.GetComponent<ParticleSystem>().enableEmission = true;
			if(anomaly_timer==0) PFX_anomaly.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(ziara_timer >0) 
		{
			ziara_timer--;
			PFX_ziara.GetComponent<ParticleSystem>().enableEmission = true;
			if(ziara_timer==0) PFX_ziara.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(ziara_zospodu_timer >0) 
		{
			ziara_zospodu_timer--;
			PFX_ziara_zospodu.GetComponent<ParticleSystem>().enableEmission = true;
			if(ziara_zospodu_timer==0) PFX_ziara_zospodu.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(kruhovo_elektricky_timer >0) 
		{
			kruhovo_elektricky_timer--;
			PFX_kruhovo_elektricky.GetComponent<ParticleSystem>().enableEmission = true;
			if(kruhovo_elektricky_timer==0) PFX_kruhovo_elektricky.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(kruhovo_particlovy_timer >0) 
		{
			kruhovo_particlovy_timer--;
			PFX_kruhovo_particlovy.GetComponent<ParticleSystem>().enableEmission = true;
			if(kruhovo_particlovy_timer==0) PFX_kruhovo_particlovy.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_zo_stredu_timer >0) 
		{
			particle_zo_stredu_timer--;
			PFX_particle_zo_stredu.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_zo_stredu_timer==0) PFX_particle_zo_stredu.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_z_okrajov1_timer >0) 
		{
			particle_z_okrajov1_timer--;
			PFX_particle_z_okrajov1.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_z_okrajov1_timer==0) PFX_particle_z_okrajov1.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_z_okrajov2_timer >0) 
		{
			particle_z_okrajov2_timer--;
			PFX_particle_z_okrajov2.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_z_okrajov2_timer==0) PFX_particle_z_okrajov2.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_efekt1_timer >0) 
		{
			particle_efekt1_timer--;
			PFX_particle_efekt1.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_efekt1_timer==0) PFX_particle_efekt1.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_efekt2_timer >0) 
		{
			particle_efekt2_timer--;
			PFX_particle_efekt2.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_efekt2_timer==0) PFX_particle_efekt2.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_efekt3_timer >0) 
		{
			particle_efekt3_timer--;
			PFX_particle_efekt3.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_efekt3_timer==0) PFX_particle_efekt3.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_efekt4_timer >0) 
		{
			particle_efekt4_timer--;
			PFX_particle_efekt4.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_efekt4_timer==0) PFX_particle_efekt4.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_efekt5_timer >0) 
		{
			particle_efekt5_timer--;
			PFX_particle_efekt5.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_efekt5_timer==0) PFX_particle_efekt5.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(particle_efekt6_timer >0) 
		{
			particle_efekt6_timer--;
			PFX_particle_efekt6.GetComponent<ParticleSystem>().enableEmission = true;
			if(particle_efekt6_timer==0) PFX_particle_efekt6.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_spread_zo_stredu_timer >0) 
		{
			mince_spread_zo_stredu_timer--;
			PFX_mince_spread_zo_stredu.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_spread_zo_stredu_timer==0) PFX_mince_spread_zo_stredu.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_spread_zo_spodu_timer >0) 
		{
			mince_spread_zo_spodu_timer--;
			PFX_mince_spread_zo_spodu.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_spread_zo_spodu_timer==0) PFX_mince_spread_zo_spodu.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_dazd_na_obrazovke_timer >0) 
		{
			mince_dazd_na_obrazovke_timer--;
			PFX_mince_dazd_na_obrazovke.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_dazd_na_obrazovke_timer==0) PFX_mince_dazd_na_obrazovke.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_dazd_z_hora_timer >0) 
		{
			mince_dazd_z_hora_timer--;
			PFX_mince_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_dazd_z_hora_timer==0) PFX_mince_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_dazd_z_dola_timer >0) 
		{
			mince_dazd_z_dola_timer--;
			PFX_mince_dazd_z_dola.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_dazd_z_dola_timer==0) PFX_mince_dazd_z_dola.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_dazd_z_dola_nahodily_timer >0) 
		{
			mince_dazd_z_dola_nahodily_timer--;
			PFX_mince_dazd_z_dola_nahodily.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_dazd_z_dola_nahodily_timer==0) PFX_mince_dazd_z_dola_nahodily.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_dazd_z_miesta_ktore_sa_pohybuje_timer >0) 
		{
			mince_dazd_z_miesta_ktore_sa_pohybuje_timer--;
			PFX_mince_dazd_z_miesta_ktore_sa_pohybuje.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_dazd_z_miesta_ktore_sa_pohybuje_timer==0) PFX_mince_dazd_z_miesta_ktore_sa_pohybuje.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_dazd_vpravo_timer >0) 
		{
			mince_dazd_vpravo_timer--;
			PFX_mince_dazd_vpravo.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_dazd_vpravo_timer==0) PFX_mince_dazd_vpravo.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(mince_dazd_vlavo_timer >0) 
		{
			mince_dazd_vlavo_timer--;
			PFX_mince_dazd_vlavo.GetComponent<ParticleSystem>().enableEmission = true;
			if(mince_dazd_vlavo_timer==0) PFX_mince_dazd_vlavo.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(money_to_experience_timer >0) 
		{
			money_to_experience_timer--;
			PFX_money_to_experience.GetComponent<ParticleSystem>().enableEmission = true;
			if(money_to_experience_timer==0) PFX_money_to_experience.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(ruby_dazd_z_hora_timer >0) 
		{
			ruby_dazd_z_hora_timer--;
			PFX_ruby_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
			if(ruby_dazd_z_hora_timer==0) PFX_ruby_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(stars_dazd_z_hora_timer >0) 
		{
			stars_dazd_z_hora_timer--;
			PFX_stars_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
			if(stars_dazd_z_hora_timer==0) PFX_stars_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
		}
		if(stvorlistok_dazd_z_hora_timer >0) 
		{
			stvorlistok_dazd_z_hora_timer--;
			PFX_stvorlistok_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = true;
			if(stvorlistok_dazd_z_hora_timer==0) PFX_stvorlistok_dazd_z_hora.GetComponent<ParticleSystem>().enableEmission = false;
		}
	}
	
	/// <summary>
	/// Spawns fx_text_prefab at (extra_x, extra_y, -200 + extra_z) and writes the same text into
	/// the root TextMesh and its four children fx_a to fx_d. It then scales the copy and tunes its
	/// UpAndFade. Being static and going through ALL.FX_MANAGER_LINK, it can be called without a
	/// reference to this component.
	/// </summary>
	public static void vypis_text_na_screen_DEFAULT_MIDDLE(string text, float extra_x = 0, float extra_y =0, float extra_z = 0, Color c = default(Color))
	{
		GameObject pom = (GameObject) Instantiate(ALL.FX_MANAGER_LINK.fx_text_prefab,new Vector3(0+extra_x,0+extra_y,-200+extra_z),default(Quaternion));
		pom.GetComponent<TextMesh>().text = text;
		pom.transform.Find("fx_a").GetComponent<TextMesh>().text = text;
		pom.transform.Find("fx_b").GetComponent<TextMesh>().text = text;
		pom.transform.Find("fx_c").GetComponent<TextMesh>().text = text;
		pom.transform.Find("fx_d").GetComponent<TextMesh>().text = text;
		
		// The colour applies only to the root TextMesh. Passing default(Color), which is also the
		// parameter's default, keeps the prefab colour, so a colour equal to default(Color) cannot
		// be requested.
		if(c != default(Color)) pom.GetComponent<TextMesh>().color = c;

		// Multiplies the prefab's own scale, so a scale of 1 becomes 1.15.
		pom.transform.localScale =pom.transform.localScale*1.15f;
		// These two values replace whatever the prefab's UpAndFade had set.
		pom.GetComponent<UpAndFade>().move_up = 0.001f;
		pom.GetComponent<UpAndFade>().alpha_multiply = 0.99f;

		// Each call sets Button.min_time_to_press_any_button_again to 30, whatever value it had
		// before.
		Button.min_time_to_press_any_button_again = 30;
	}
}
