/*
 * Keeps a fixed catalogue of quests, up to three active quests for the player, their saved
 * progress, the quest cards in the quests window, and the reward payout. Active quest ids live
 * twice: in player_current_quests, whose order follows the on-screen cards, and in the PlayerPrefs
 * slots "player_quest1" to "player_quest3", whose order can differ. Progress is an int in
 * PlayerPrefs keyed by the quest's goal text. tick_quest_index raises progress and calls
 * check_quests_completion, which pays out through quest_index_fully_complete; new quests come from
 * addRandomQuest when the window opens or from FixedUpdate once a DateTime_CHECKER countdown
 * allows it.
 */
using UnityEngine;
using System.Collections.Generic;

public class QUESTS_MANAGER : MonoBehaviour {

	/// <summary>
	/// Goal texts, required counts and rewards are parallel lists: one quest id is the same
	/// position in all three, so they must always grow together.
	/// </summary>
	public List<string> all_quest_goals_txt;
    public List<int> all_quest_required_nums;
    public List<int> all_quest_rewards;

    /// <summary>
    /// Each entry is a quest id, and its position p is shown on card "openup_quest(p+1)", so at
    /// most three entries are expected.
    /// </summary>
    public List<int> player_current_quests; //tu zapisem indexy v tychto tycoch Lists

    /// <summary>
    /// Reward sprites are picked by exact reward value in openup_quest and check_quests_completion;
    /// a reward other than these five values gets no sprite.
    /// </summary>
    public Sprite reward1000;
    public Sprite reward2000;
    public Sprite reward5000;
    public Sprite reward10000;
	 public Sprite reward15000;

	/// <summary>
	/// While above zero, the openup_questN methods skip spawning the jackpot effect; FixedUpdate
	/// counts it down by one per fixed step.
	/// </summary>
	public static int fx_timeout = 0;

    /// <summary>
    /// Writes three starting ids straight into the save slots and then appends them to the loaded
    /// list, so it adds to whatever reload has already loaded rather than replacing it.
    /// </summary>
    public static void first_default_quests()
    {
        PlayerPrefs.SetString("player_quest" + 1, "" + 23);
		PlayerPrefs.SetString("player_quest" + 2, "" + 4);
		PlayerPrefs.SetString("player_quest" + 3, "" + 21);
		ALL.QUESTS_MANAGER_LINK.reload_quests_from_save();
    }

    /// <summary>
    /// Rebuilds the id list from save slots 1 to 3 in slot order, skipping empty slots; it appends
    /// without clearing, so it expects an empty list.
    /// </summary>
    public void reload_quests_from_save()
    {	///nacitaj z playerprefs
        for (int i = 1; i <= 3; i++)
        {
	    	// The shared ALL.pom_string scratch field is overwritten here, so nothing else may
	    	// rely on it across this call.
	    	ALL.pom_string = PlayerPrefs.GetString("player_quest" + i);
	    	if (ALL.pom_string != "")
	    	{
	    		ALL.QUESTS_MANAGER_LINK.player_current_quests.Add( int.Parse(ALL.pom_string) );
	    	}
        }
    }



    /// <summary>
    /// The lists are created on this object but filled through ALL.QUESTS_MANAGER_LINK, so that
    /// link must already point to this instance or the saved ids land in another object's list.
    /// </summary>
    public void _awake()
    {
        all_quest_goals_txt = new List<string>();
    	all_quest_required_nums = new List<int>();
    	all_quest_rewards = new List<int>();
    	player_current_quests = new List<int>();

    	// Loading only needs the save slots, not the catalogue, so it can run before Awake fills
    	// the goal lists.
    	ALL.QUESTS_MANAGER_LINK.reload_quests_from_save();
    }

    // Use this for initialization
    void Awake () 
    {
    	// The catalogue below must be filled in Awake, before any tick or window refresh indexes
    	// into it.
    	_awake();

    	// Catalogue position is the quest id stored in the save slots, and the goal text is the
    	// PlayerPrefs key for progress, so reordering entries remaps saved quests and editing a
    	// text starts that quest's progress again from zero. Ids run 0 to 23.
    	all_quest_goals_txt.Add("SPIN 500x \nWITH MAX BET");		all_quest_required_nums.Add(500);	all_quest_rewards.Add(15000);
		all_quest_goals_txt.Add("SCORE 5\nMEGA WINS");      		all_quest_required_nums.Add(5);		all_quest_rewards.Add(1000);
    	all_quest_goals_txt.Add("FIND 5\nMEGA SYMBOLS");    		all_quest_required_nums.Add(5);		all_quest_rewards.Add(1000);
    	all_quest_goals_txt.Add("FIND 5\nMINI GAMES");      		all_quest_required_nums.Add(5);		all_quest_rewards.Add(1000);

    	all_quest_goals_txt.Add("PLAY 7\nMINI GAMES");      		all_quest_required_nums.Add(7);		all_quest_rewards.Add(2000);
    	all_quest_goals_txt.Add("MAKE 50\nLINE COMBOS");    		all_quest_required_nums.Add(50);		all_quest_rewards.Add(2000);
    	all_quest_goals_txt.Add("GET 25\nCOLLECTABLES"); 			all_quest_required_nums.Add(25);		all_quest_rewards.Add(10000);
    	all_quest_goals_txt.Add("PLAY 3\nCARD GAMES");      		all_quest_required_nums.Add(3);		all_quest_rewards.Add(2000);
    	all_quest_goals_txt.Add("PLAY ANY 10   \nCHEST GAMES");     	all_quest_required_nums.Add(10);		all_quest_rewards.Add(10000);
    	all_quest_goals_txt.Add("PLAY 3\nCOIN GAMES");     		all_quest_required_nums.Add(3);		all_quest_rewards.Add(2000);
    	all_quest_goals_txt.Add("PLAY 3\nDICE GAMES");      		all_quest_required_nums.Add(3);		all_quest_rewards.Add(2000);
    	all_quest_goals_txt.Add("PLAY 3\nSHELL GAMES");      		all_quest_required_nums.Add(3);		all_quest_rewards.Add(2000);
    	all_quest_goals_txt.Add("PLAY 5\nWHEEL GAMES");       		all_quest_required_nums.Add(5);		all_quest_rewards.Add(5000);

    	all_quest_goals_txt.Add("SPIN 100x \nIN EGYPT WORLD");		all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);
    	all_quest_goals_txt.Add("SPIN 100x \nIN OCEAN WORLD");      all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);
    	all_quest_goals_txt.Add("SPIN 100x \nCASINO WORLD"); 	    all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);
    	all_quest_goals_txt.Add("SPIN 100x \nSOCCER WORLD");	    all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);
    	all_quest_goals_txt.Add("SPIN 100x \nJUNGLE WORLD");	    all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);
    	all_quest_goals_txt.Add("SPIN 100x \nOASIS WORLD");	    all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);
    	all_quest_goals_txt.Add("SPIN 100x \nBOOTY WORLD");    	all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);

    	all_quest_goals_txt.Add("2500 ITEMS \nFRENZY SLOT");      	all_quest_required_nums.Add(2500);	all_quest_rewards.Add(10000);

    	all_quest_goals_txt.Add("SPIN 100x \nIN DAILY WORLDS"); 	all_quest_required_nums.Add(100);	all_quest_rewards.Add(5000);
    	all_quest_goals_txt.Add("SPIN 500x \nIN DAILY WORLDS"); 	all_quest_required_nums.Add(500);	all_quest_rewards.Add(15000);

    	all_quest_goals_txt.Add("SPIN 500x \nWITH ANY BET"); 	all_quest_required_nums.Add(1000);	all_quest_rewards.Add(10000);
    }


    /// <summary>
    /// For every active entry equal to index, adds amount to the progress stored under the goal
    /// text and re-checks completion; a quest that is not active is not counted at all.
    /// </summary>
    public static void tick_quest_index(int index, int amount = 1)
    {
        //v hracovom zozname questov ziskaj index ktory tam dany kvest je, v ramci progress savovania
        for (int i = 0; i < ALL.QUESTS_MANAGER_LINK.player_current_quests.Count; i++)
        {
            if (ALL.QUESTS_MANAGER_LINK.player_current_quests[i] == index)
            { 
                PlayerPrefs.SetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index], PlayerPrefs.GetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index]) + amount);
                // Completion can pay out and remove the quest from player_current_quests during
                // this loop.
                ALL.QUESTS_MANAGER_LINK.check_quests_completion();
            }
        }
    }

    public static string get_quest_progress_as_string(int index)
    {
        // Caps the shown count at the target: stored progress 7 with target 5 gives "5 / 5", while
        // progress 3 gives "3 / 5".
        return "" + Mathf.Min(PlayerPrefs.GetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index]), ALL.QUESTS_MANAGER_LINK.all_quest_required_nums[index] ) + " / " + ALL.QUESTS_MANAGER_LINK.all_quest_required_nums[index];
    }


    //vizualne sa nastavi obrazok podla hraceho indexu q kvestu a uprav nadpisy
    public void prepare_quests_window_visual_look_openup()
    {
    	// Opening the window also acts as a chance to hand out a waiting quest, the same check
    	// FixedUpdate runs on its schedule.
    	if ( GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().ready_to_action && ALL.QUESTS_MANAGER_LINK.player_current_quests.Count < 3 )
		{
			addRandomQuest();
			GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().countdown_next(1);
		}


    	// Every card is first switched off and tinted as empty, so cards beyond the active count
    	// stay blank.
    	for (int i = 0; i < 3; i++)
    	{
    		Button.setAllButtonsInMainHangarActive("openup_quest" + (i+1), false);
    		GameObject.Find("openup_quest" + (i+1)).transform.Find("bg").GetComponent<SpriteRenderer>().color = ( Color.magenta + ALL.COLOR_WHITE_EMPTY*3)/4f;
    		GameObject.Find("openup_quest" + (i+1)).transform.Find("bg").GetComponent<SpriteRenderer>().enabled = true;
		}
    	// Active cards are filled in list order, and their entry animation is queued by method
    	// name with Invoke.
    	for (int i = 0; i < ALL.QUESTS_MANAGER_LINK.player_current_quests.Count; i++)
    	{
    		Button.setAllButtonsInMainHangarActive("openup_quest" + (i+1), true);
    		ALL.QUESTS_MANAGER_LINK.openup_quest(i+1, ALL.QUESTS_MANAGER_LINK.player_current_quests[i]);
            
            if ( disable_fx_back )
            {
                Invoke("openup_quest"+(i+1), 0f);
            }
            else
            {
                // Staggers the cards: card 1 at 0.3 s, card 2 at 0.7 s, card 3 at 1.1 s.
                Invoke("openup_quest"+(i+1), 0.3f + i * 0.4f);
            }
    	}

    	GameObject.Find("quest_txt_odpocet").GetComponent<TextMesh>().text = "";
        
        // Counts filled save slots rather than list entries to decide whether the next-quest
        // countdown is shown.
        ALL.pom_int3 = 0;
        for (int i = 1; i <= 3; i++)
        {
            if (PlayerPrefs.GetString("player_quest" + i) != "")
            {
                ALL.pom_int3 ++;
            }
        }

		if ( ALL.pom_int3 < 3 )
		{
			GameObject.Find("quest_txt_odpocet").GetComponent<TextMesh>().text = "Next quest will\nbe ready in \n" + ALL.time_prepocet( GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().time_to_end );
            
            // With two quests held, the countdown text is moved right (x 2.38), presumably into
            // the third card's empty place; otherwise it sits at x 0.
            if ( ALL.pom_int3 == 2 ) 
                GameObject.Find("quest_txt_odpocet").transform.localPosition = ALL.newVector3(2.38f, 0, -1.5f);
            else
                GameObject.Find("quest_txt_odpocet").transform.localPosition = ALL.newVector3(0, 0, -1.5f);
		}

        // disable_fx_back is one-shot: it only makes this refresh's animations immediate.
        if ( disable_fx_back )
        {
            disable_fx_back = false;
        }


        // The abandon button on all three cards follows one shared timer: red and clickable when
        // it is ready, greyed with its collider off when it is not.
        for (int i = 0; i < 3; i++)
        {
			if ( GameObject.Find("quest_abadon_timer").GetComponent<DateTime_CHECKER>().ready_to_action )
			{
				GameObject.Find("openup_quest"+(i+1)).transform.Find("bg_abadon").GetComponent<SpriteRenderer>().color = (Color.red*2f + Color.black)/3f;
				GameObject.Find("openup_quest"+(i+1)).transform.Find("bg_abadon").GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				GameObject.Find("openup_quest"+(i+1)).transform.Find("bg_abadon").GetComponent<SpriteRenderer>().color = (Color.black + ALL.COLOR_WHITE_EMPTY*6)/7f;
				GameObject.Find("openup_quest"+(i+1)).transform.Find("bg_abadon").GetComponent<BoxCollider>().enabled = false;
			}
        }

    }

    /// <summary>
    /// scene_index is the 1-based card number and index is the catalogue id; it fills the title,
    /// the progress text and the reward badge, and makes the card background white.
    /// </summary>
    public void openup_quest(int scene_index, int index)
    {
		GameObject.Find("openup_quest" + scene_index).transform.Find("txt_nadpis").GetComponent<TextMesh>().text = ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[index];
		GameObject.Find("openup_quest" + scene_index).transform.Find("txt_plnenie").GetComponent<TextMesh>().text = get_quest_progress_as_string(index);
		GameObject.Find("openup_quest" + scene_index).transform.Find("bg").GetComponent<SpriteRenderer>().color = Color.white;
		// Matches the exact reward value; any other value leaves the badge sprite as it was.
		switch ( ALL.QUESTS_MANAGER_LINK.all_quest_rewards[index] )
		{
			case 1000:
				GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward1000;
				break;
			case 2000:
				GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward2000;
				break;
			case 5000:
				GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward5000;
				break;
			case 10000:
				GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward10000;
				break;
			case 15000:
				GameObject.Find("openup_quest" + scene_index).transform.Find("bg_odmena").GetComponent<SpriteRenderer>().sprite = ALL.QUESTS_MANAGER_LINK.reward15000;
				break;
		}
    }

    //prikazy na animacie ked sa openuje okno
    public void openup_quest1()
    {
        // A pending suppression flag is used up here and the animation is skipped once;
        // abadon_quest_and_get_different sets it for the cards that did not change.
        if ( disable_fx_1 ) 
        {
            disable_fx_1 = false;
            return;
        }
        
        // Restarts the card's FX_CONTINUITY animation; the timer is reset only once it is past 51.
        GameObject.Find("openup_quest"+1).GetComponent<FX_CONTINUITY>().state = 0;

        if ( GameObject.Find("openup_quest"+1).GetComponent<FX_CONTINUITY>().timer > 51 ) GameObject.Find("openup_quest"+1).GetComponent<FX_CONTINUITY>().timer = 0;
        
        // The jackpot effect is spawned one unit in front of the card (z -1), and only while
        // fx_timeout is zero.
        if ( fx_timeout == 0 )
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_with_no_blur_tag_bezvlny,
                GameObject.Find("openup_quest"+1).transform.position + ALL.newVector3(0,0,-1),
                new Quaternion());
    }
    /// <summary>
    /// Same steps as openup_quest1, for card 2 and disable_fx_2.
    /// </summary>
    public void openup_quest2()
    {
        if ( disable_fx_2 )
        {
            disable_fx_2 = false;
            return;
        }

        GameObject.Find("openup_quest"+2).GetComponent<FX_CONTINUITY>().state = 0;

        if ( GameObject.Find("openup_quest"+2).GetComponent<FX_CONTINUITY>().timer > 51 ) GameObject.Find("openup_quest"+2).GetComponent<FX_CONTINUITY>().timer = 0;

        if ( fx_timeout == 0 )
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_with_no_blur_tag_bezvlny,
                GameObject.Find("openup_quest"+2).transform.position + ALL.newVector3(0,0,-1),
                new Quaternion());
    }
    /// <summary>
    /// Same steps as openup_quest1, for card 3 and disable_fx_3.
    /// </summary>
    public void openup_quest3()
    {
        if ( disable_fx_3 )
        {
            disable_fx_3 = false;
            return;
        }

        GameObject.Find("openup_quest"+3).GetComponent<FX_CONTINUITY>().state = 0;

        if ( GameObject.Find("openup_quest"+3).GetComponent<FX_CONTINUITY>().timer > 51 ) GameObject.Find("openup_quest"+3).GetComponent<FX_CONTINUITY>().timer = 0;

        if ( fx_timeout == 0 )
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_with_no_blur_tag_bezvlny,
                GameObject.Find("openup_quest"+3).transform.position + ALL.newVector3(0,0,-1),
                new Quaternion());
    }


    /// <summary>
    /// For each active quest whose saved progress has reached its target, loads the FX manager's
    /// completion fields and pays out through quest_index_fully_complete, passing the list position
    /// i.
    /// </summary>
    public void check_quests_completion()
    {
    	for (int i = 0; i < ALL.QUESTS_MANAGER_LINK.player_current_quests.Count; i++)
    	{
    		// Uses >=, so progress that overshoots the target still counts as complete.
    		if (PlayerPrefs.GetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[ ALL.QUESTS_MANAGER_LINK.player_current_quests[i] ]) >= ALL.QUESTS_MANAGER_LINK.all_quest_required_nums[ ALL.QUESTS_MANAGER_LINK.player_current_quests[i] ])
    		{
    			///////// vyhodnotilo sa celkom, spusti sa FX

    			ALL.FX_MANAGER_LINK.quest_completed_reward_fx = true;
    			ALL.FX_MANAGER_LINK.quest_completed_name = ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[ ALL.QUESTS_MANAGER_LINK.player_current_quests[i] ];
    			ALL.FX_MANAGER_LINK.quest_completed_plnenie = get_quest_progress_as_string( ALL.QUESTS_MANAGER_LINK.player_current_quests[i] );
                // Stays 0 if the reward value is not one of the five listed, so such a quest
                // completes with no money added.
                int money_reward_provisorne_storage = 0;
				switch ( ALL.QUESTS_MANAGER_LINK.all_quest_rewards[ ALL.QUESTS_MANAGER_LINK.player_current_quests[i] ] )
				{
					case 1000:
						ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward1000;
						money_reward_provisorne_storage = 1000;
						break;
					case 2000:
						ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward2000;
						money_reward_provisorne_storage = 2000;
						break;
					case 5000:
						ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward5000;
						money_reward_provisorne_storage = 5000;
						break;
					case 10000:
						ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward10000;
						money_reward_provisorne_storage = 10000;
						break;
					case 15000:
						ALL.FX_MANAGER_LINK.quest_completed_reward_money_sprite = ALL.QUESTS_MANAGER_LINK.reward15000;
						money_reward_provisorne_storage = 15000;
						break;
				}
	    		QUESTS_MANAGER.quest_index_fully_complete( i, money_reward_provisorne_storage );
    			///////// koniec vyhodnotenia = spustenie FX
    		}
    	}
    }

    /// <summary>
    /// index_hracovho_questu is a position in player_current_quests, not a catalogue id. Every step
    /// that reads player_current_quests[index_hracovho_questu] must run before the Remove at the
    /// end, because after it the position refers to another quest or to none.
    /// </summary>
    public static void quest_index_fully_complete(int index_hracovho_questu, int money_reward)
    {
        // Clears each save slot holding this quest's id, so addRandomQuest can refill that slot
        // later.
        for (int i = 1; i <= 3; i++)
    	{	//informacie su v playerprefs ulozene ergo nacitat tymto sposobom charakteristicky string pre ulozenie v playerprefs
    		ALL.pom_string = PlayerPrefs.GetString("player_quest" + i);
    		if (ALL.pom_string != "" && int.Parse(ALL.pom_string) == ALL.QUESTS_MANAGER_LINK.player_current_quests[ index_hracovho_questu ] )
    		{
    			PlayerPrefs.SetString("player_quest" + i, "");
    		}
    	}

        // Spawns the reward popup at the screen centre with its text set to the amount, for
        // example "+2000".
        ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(0,0,-0.5f), new Quaternion() );
        ALL.pom_obj.GetComponent<TextMesh>().text = "+" + money_reward;

        ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
        ALL.FX_MANAGER_LINK.mince_dazd_na_obrazovke = true;
   
        // Money is a plain PlayerPrefs int; refresh_money is called right after so the shown
        // balance follows.
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + money_reward );
        SLOTS.refresh_money();
        // Resetting the progress key means that if the same quest is handed out again, it starts
        // from zero.
        PlayerPrefs.SetInt(ALL.QUESTS_MANAGER_LINK.all_quest_goals_txt[ ALL.QUESTS_MANAGER_LINK.player_current_quests[ index_hracovho_questu ] ], 0 ); //odstraneniu vsetky hodnoty ktory su vzhladom na dany quest v progessne, resetujem progress v priebehu tohto questu
        // Remove drops the first entry equal to this id, and every later card moves up one
        // position.
        ALL.QUESTS_MANAGER_LINK.player_current_quests.Remove( ALL.QUESTS_MANAGER_LINK.player_current_quests[ index_hracovho_questu ] );
        // cards on an open quests window close up at once
        if ( GameObject.Find("quests_screen").GetComponent<scale_by_state>().state == 1 ) ALL.QUESTS_MANAGER_LINK.prepare_quests_window_visual_look_openup();
    }


    /// <summary>
    /// Every 3600 fixed steps, at tick 150 of that cycle, tries to hand out a waiting quest while
    /// fewer than three are held; the fx_timeout countdown below runs every step, outside that
    /// check.
    /// </summary>
    public void FixedUpdate()
    {
        if (SLOTS.timer % 3600 == 150)
    		if ( GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().ready_to_action && ALL.QUESTS_MANAGER_LINK.player_current_quests.Count < 3 )
			{
				addRandomQuest();
				GameObject.Find("quests_screen").GetComponent<DateTime_CHECKER>().countdown_next(1);
			}

	    if ( fx_timeout > 0 ) fx_timeout--;
    }


    /// <summary>
    /// Returns a catalogue id: first a uniform id from 0 to 22, since the upper bound of the int
    /// Range is excluded, then with 25% chance it is replaced by 21, and 35% of those become 22.
    /// </summary>
    public int random_quest_number()
    {
        ALL.pom_int8 = Random.Range(0, 23);

        // Worked odds: id 22 comes up about 0.25×0.35 + 0.75/23 ≈ 12% of the time, and id 21 about
        // 0.25×0.65 + 0.75/23 ≈ 20%.
        if (Random.Range(0,100) < 25)
        {
            ALL.pom_int8 = 21;
            if ( Random.Range(0,100) < 35 )
            {
                ALL.pom_int8 = 22;
            }
        }
        
        return ALL.pom_int8;
    }

    /// <summary>
    /// forced_index is the list position to insert the new quest at; -1 appends it at the end.
    /// </summary>
    public void addRandomQuest(int forced_index = -1)
    {   // forced -1 default pridaj na koniec
    	//check of maximal 3 quests :

    	ALL.pom_int3 = 0;
    	 // The limit of three is checked against filled save slots, not the list's length.
    	 for (int i = 1; i <= 3; i++)
        {
	    	if (PlayerPrefs.GetString("player_quest" + i) != "")
	    	{
	    		ALL.pom_int3 ++;
	    	}
        }

    	if ( ALL.pom_int3 >= 3 ) return;

    	ALL.pom_int = random_quest_number();

		// PlayerPrefs.GetInt returns 0 for a missing key, so until a quest has been abandoned, id
		// 0 is treated as the last abandoned quest and is rerolled.
		ALL.pom_int7 = PlayerPrefs.GetInt("last abadonned quest id");

    	// Rerolls until the id is neither already held nor the last abandoned quest.
    	while ( ALL.QUESTS_MANAGER_LINK.player_current_quests.Contains(ALL.pom_int) || ALL.pom_int == ALL.pom_int7 )  
    	{
    		ALL.pom_int = random_quest_number();
    	}

        // On the first call ever, the id is forced to 2 and the flag is saved, whatever the roll
        // gave.
        if ( PlayerPrefs.GetInt("prvy abadon naskriptovany") == 0 )
        {
            PlayerPrefs.SetInt("prvy abadon naskriptovany",1);
            ALL.pom_int = 2;
        }
        

    	// Insert keeps a replaced quest on the same card position.
    	if ( forced_index == -1 )
    		ALL.QUESTS_MANAGER_LINK.player_current_quests.Add(ALL.pom_int);
	    else
	    	ALL.QUESTS_MANAGER_LINK.player_current_quests.Insert( forced_index, ALL.pom_int );

        
        // The id goes into the first empty save slot, whichever slot number that is.
        for (int i = 1; i <= 3; i++)
        {
	    	ALL.pom_string = PlayerPrefs.GetString("player_quest" + i);
	    	if (ALL.pom_string == "")
	    	{
                PlayerPrefs.SetString("player_quest" + i, "" + ALL.pom_int);
				break;
	    	}
        }
    }






    /// <summary>
    /// card_index is the zero-based card number, a position in player_current_quests. The card's quest is
    /// remembered so it is not offered straight back, removed, its save slot cleared (as in
    /// quest_index_fully_complete, the slot holding that id), and replaced at the same list position.
    /// </summary>
    public void abadon_quest_and_get_different( int card_index )
    {
        // The id is read before removal, because card_index stops pointing at it once it is
        // removed.
        int quest = ALL.QUESTS_MANAGER_LINK.player_current_quests[card_index];
        PlayerPrefs.SetInt("last abadonned quest id", quest );

        ALL.QUESTS_MANAGER_LINK.player_current_quests.Remove( quest );
        for (int i = 1; i <= 3; i++)
            if (PlayerPrefs.GetString("player_quest" + i) == "" + quest) PlayerPrefs.SetString("player_quest" + i, "");

        
        // Remembers how many quests remain after removal in the shared ALL.pom_int6 field.
        ALL.pom_int6 = ALL.QUESTS_MANAGER_LINK.player_current_quests.Count;
        addRandomQuest(card_index);

        // All four flags are set, then only the replaced card's flag is cleared again. The refresh
        // below then shows the cards at once, and the unchanged cards skip their entry animation;
        // only the new card plays it.
        disable_fx_back = true;
        disable_fx_1 = true;
        disable_fx_2 = true;
        disable_fx_3 = true;

        if ( card_index == 0 ) disable_fx_1 = false; else
        if ( card_index == 1 ) disable_fx_2 = false; else
        if ( card_index == 2 ) disable_fx_3 = false;

        // Restarting the abandon timer before the refresh makes the refresh draw every abandon
        // button greyed and disabled.
        GameObject.Find("quest_abadon_timer").GetComponent<DateTime_CHECKER>().countdown_next(1);
    	prepare_quests_window_visual_look_openup();
    }

    /// <summary>
    /// These flags are static, so they are shared by every instance; each is cleared by the first
    /// method that reads it.
    /// </summary>
    static bool disable_fx_back, disable_fx_1, disable_fx_2, disable_fx_3;
}
