/*
 * Builds the lobby's horizontal row of world tiles, scrolls it with drag momentum, and orders it
 * so that unlocked tiles come before locked ones. refresh_slot_worlds_visual destroys the old
 * tiles and adds new ones in a fixed order through pridaj_svet. That order mixes in sale and
 * action tiles, read from six DateTime_CHECKER objects, and one daily world chosen by the day of
 * the month. Each tile's lock, caption, level label and buy badge come from PlayerPrefs values.
 * Nine left-shifting passes then move unlocked tiles ahead of locked ones. Update reads the shared
 * click state, turns drag distance into a decaying velocity and sets the row's minimum x from the
 * tile count.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SLOT_WORLDS_MANAGER : MonoBehaviour
{
    public GameObject slot_world_prefab;
    public GameObject slot_world_prefab_NO_ANIM;
    public Sprite[] slot_worlds;
    public Sprite[] action_code;
    public Sprite[] buy_sprites;

    /// <summary>
    /// Pointer x for this frame (px) and for the previous frame (px2). Their difference is the drag
    /// delta fed into dobeh.
    /// </summary>
    float px;
    float px2;
    /// <summary>
    /// Horizontal velocity of the row, in world units per frame. Drags add to it, and it decays by
    /// 7% each frame.
    /// </summary>
    public float dobeh;

    /// <summary>
    /// The tiles in on-screen order. post_vymennik_posuv_odomknutych_dolava swaps both slots and
    /// positions so that list order and screen order stay the same, and Update uses the count to
    /// set the scroll limit.
    /// </summary>
    private List<GameObject> obj_to_destroy;
    /// <summary>
    /// Slot counter for the next tile. The tile at slot n is placed at local x = 3n.
    /// </summary>
    public int world_pos_index;

    /// <summary>
    /// Sprite of the world whose required level equals the player's current level, if one was added
    /// in the last rebuild. Otherwise it is null.
    /// </summary>
    public Sprite new_world_unlocked_on_change_sprite;
    public static int new_world_unlocked_on_change_id;
    /// <summary>
    /// Set once per run, to the id of the first non-sale, non-action tile added. Because it is
    /// static, later rebuilds keep the first value.
    /// </summary>
    public static int first_world_to_play_ever_id = -1;
    /// <summary>
    /// World id of today's daily tile, or -1 before the first rebuild.
    /// </summary>
    public static int daily_world_index;
    public static int daily_world_index2;

    /// <summary>
    /// Spin count read from PlayerPrefs. While it is 0 or less, Update never moves the row.
    /// </summary>
    public static int LOCK_pocet_vytoceni_so_far;

    void Start()
    {
        // Must exist before the rebuild, because destroy_slot_worlds_visual iterates this list
        // first.
        obj_to_destroy = new List<GameObject>();
        refresh_slot_worlds_visual();
        // Clears whatever the first rebuild recorded here, so only later rebuilds expose a newly
        // unlocked world.
        new_world_unlocked_on_change_sprite = null;

        LOCK_pocet_vytoceni_so_far = PlayerPrefs.GetInt("spin_counter");
    }

    void Update()
    {
        // zanalyzuj VSTUP
        ALL.pom_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Stores the hit in the shared ALL.pom_hit for other scripts. This method never reads it.
        Physics.Raycast(ALL.pom_ray, out ALL.pom_hit);

        // A new press sets both samples to the press x, so the first frame adds no velocity.
        if (SystemZaznamenaniaKliknutia2.klik_first == true)
        {
            px = SystemZaznamenaniaKliknutia2.myPosition.x;
            px2 = px;
        }

        if (SystemZaznamenaniaKliknutia2.klik_down == true)
        {
            px = SystemZaznamenaniaKliknutia2.myPosition.x;
        }

        // For example, a 50-pixel drag in one frame adds 0.1. With no further movement the value
        // falls to 0.093, then to about 0.086, and so on.
        dobeh += (px - px2) / 500;
        dobeh *= 0.93f;

        // Movement is frozen while the camera Blur effect is on, and also until at least one spin
        // is recorded, although dobeh keeps building and decaying.
        if (Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled == false && LOCK_pocet_vytoceni_so_far > 0)
            this.transform.Translate(new Vector3(dobeh, 0, 0));

        // Resetting the previous sample here makes the next frame's delta only the new movement.
        // When nothing is pressed, the delta stays 0.
        px2 = px;

        // Each tile beyond five lowers minx by 3.581. With 5 tiles minx is -6.925. With 10 tiles
        // it is -24.83, and the extra -1.7714285 below makes it -26.6014285. With fewer than 5
        // tiles minx rises above -6.925.
        this.GetComponent<pos_restraint>().minx = -6.925f + ((obj_to_destroy.Count - 5) * -3.581f);

        if (obj_to_destroy.Count - 5 > 0)
            this.GetComponent<pos_restraint>().minx += -1.7714285f;
    }

    public void destroy_slot_worlds_visual()
    {
        for (int i = 0; i < obj_to_destroy.Count; i++)
        {
            // Unity performs the destruction at the end of the frame. The list itself is not
            // cleared here, so the caller replaces it.
            Destroy(obj_to_destroy[i]);
        }
    }

    /// <summary>
    /// Rebuilds every tile in a fixed order. The sale tile, if any, comes first, then three fixed
    /// worlds, the daily world and the level-gated worlds, with action tiles placed between them.
    /// The secret worlds follow. Finally the row is reordered and its scroll position is restored.
    /// </summary>
    public void refresh_slot_worlds_visual()
    {
        // The row's x is saved so that the rebuild does not change where the player has scrolled.
        float pom_float = this.transform.position.x;

        destroy_slot_worlds_visual();

        obj_to_destroy = new List<GameObject>();
        world_pos_index = 0;
        new_world_unlocked_on_change_sprite = null;



        // Each checker is ticked before its ready_to_action flag is read, so the flags reflect the
        // current time.
        GameObject.Find("LOBBY_SVETY_SALE_REWARD_1").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_SALE_REWARD_2").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_SALE_REWARD_3").GetComponent<DateTime_CHECKER>().tick();

        GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().tick();
        GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().tick();

        // Only the highest ready sale tier is added: tier 3 before tier 2, and tier 2 before tier
        // 1. Each sale tile uses caption action_code[0], which later stops it from being shifted.
        if (GameObject.Find("LOBBY_SVETY_SALE_REWARD_3").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            pridaj_svet(slot_worlds[2], "open_world_SALE_50", 0, action_code[0]);
        else
   if (GameObject.Find("LOBBY_SVETY_SALE_REWARD_2").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            pridaj_svet(slot_worlds[1], "open_world_SALE_40", 0, action_code[0]);
        else
   if (GameObject.Find("LOBBY_SVETY_SALE_REWARD_1").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            pridaj_svet(slot_worlds[0], "open_world_SALE_25", 0, action_code[0]);


        // These captions are not null, action_code[5] or action_code[6], so pridaj_svet skips the
        // level check for them and req_lvl has no effect.
        pridaj_svet(slot_worlds[56], "open_world_50", 0, action_code[7]);
        pridaj_svet(slot_worlds[49], "open_world_42", 0, action_code[1]);
        pridaj_svet(slot_worlds[62], "open_world_58", 1, action_code[6]);


        daily_world_index = -1;
        daily_world_index2 = -1;

        // Day of the month. Its remainder mod 5 picks the daily world. For example, on day 17 the
        // remainder is 2, so world 12 (slot_worlds[18]) becomes the daily tile with req_lvl 2.
        ALL.pom_int8 = DateTime.Now.Day;

        if (ALL.pom_int8 % 5 == 0)
        {
            daily_world_index = 0;
            pridaj_svet(slot_worlds[6], "open_world_0", 2, action_code[5]);
        }

        if (ALL.pom_int8 % 5 == 1)
        {
            daily_world_index = 16;
            pridaj_svet(slot_worlds[22], "open_world_16", 2, action_code[5]);
        }

        if (ALL.pom_int8 % 5 == 2)
        {
            daily_world_index = 12;
            pridaj_svet(slot_worlds[18], "open_world_12", 2, action_code[5]);
        }

        if (ALL.pom_int8 % 5 == 3)
        {
            daily_world_index = 15;
            pridaj_svet(slot_worlds[21], "open_world_15", 2, action_code[5]);
        }

        if (ALL.pom_int8 % 5 == 4)
        {
            daily_world_index = 22;
            pridaj_svet(slot_worlds[28], "open_world_22", 2, action_code[5]);
        }

        pridaj_svet(slot_worlds[48], "open_world_41", 3, null);
        pridaj_svet(slot_worlds[63], "open_world_59", 4, null);

        // Each call adds at most one action tile, the highest ready tier. Twelve calls are spread
        // through the list, so a ready action tile appears again every few worlds.
        world_action();
        pridaj_svet(slot_worlds[61], "open_world_57", 5, null);


        pridaj_svet(slot_worlds[52], "open_world_45", 7, null);
        // The regular entries of the daily worlds depend on the remainder. On day 17 (remainder
        // 2), worlds 0, 15 and 22 are added here, while worlds 12 and 16 are left out.
        if (ALL.pom_int8 % 5 != 0 && ALL.pom_int8 % 5 != 1) pridaj_svet(slot_worlds[6], "open_world_0", 7, null);


        if (ALL.pom_int8 % 5 != 1 && ALL.pom_int8 % 5 != 2) pridaj_svet(slot_worlds[22], "open_world_16", 9, null);
        world_action();
        pridaj_svet(slot_worlds[36], "open_world_30", 10, null);


        if (ALL.pom_int8 % 5 != 2 && ALL.pom_int8 % 5 != 3) pridaj_svet(slot_worlds[18], "open_world_12", 11, null);
        pridaj_svet(slot_worlds[8], "open_world_2", 11, null);


        pridaj_svet(slot_worlds[16], "open_world_10", 13, null);


        if (ALL.pom_int8 % 5 != 3 && ALL.pom_int8 % 5 != 4) pridaj_svet(slot_worlds[21], "open_world_15", 17, null);
        pridaj_svet(slot_worlds[35], "open_world_28", 20, null);
        world_action();

        if (ALL.pom_int8 % 5 != 4 && ALL.pom_int8 % 5 != 5) pridaj_svet(slot_worlds[28], "open_world_22", 22, null);
        // A nonzero last argument makes this a secret tile, which shows "?" and stays locked until
        // the SECRET WORLD COUNTER reaches that index.
        pridaj_svet(slot_worlds[29], "open_world_23", 0, action_code[3], 1);


        pridaj_svet(slot_worlds[19], "open_world_13", 25, null);
        pridaj_svet(slot_worlds[20], "open_world_14", 29, null);
        pridaj_svet(slot_worlds[25], "open_world_19", 0, action_code[3], 2);


        pridaj_svet(slot_worlds[30], "open_world_24", 34, null);


        world_action();
        pridaj_svet(slot_worlds[31], "open_world_25", 38, null);
        pridaj_svet(slot_worlds[17], "open_world_11", 44, null);
        pridaj_svet(slot_worlds[23], "open_world_17", 50, null);
        pridaj_svet(slot_worlds[13], "open_world_7", 54, null);
        world_action();
        pridaj_svet(slot_worlds[15], "open_world_9", 58, null);
        pridaj_svet(slot_worlds[12], "open_world_6", 62, null);
        pridaj_svet(slot_worlds[26], "open_world_20", 66, null);
        pridaj_svet(slot_worlds[7], "open_world_1", 70, null);
        world_action();
        pridaj_svet(slot_worlds[10], "open_world_4", 74, null);
        pridaj_svet(slot_worlds[27], "open_world_21", 78, null);
        pridaj_svet(slot_worlds[24], "open_world_18", 82, null);
        pridaj_svet(slot_worlds[11], "open_world_5", 90, null);
        world_action();
        pridaj_svet(slot_worlds[64], "open_world_60", 98, null);

        // Secret worlds that unlock once the counter reaches 10. Some of these worlds also appear
        // earlier as ordinary tiles.
        pridaj_svet(slot_worlds[56], "open_world_50", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[67], "open_world_48", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[41], "open_world_34", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[59], "open_world_53", 0, action_code[3], 10);
        world_action();
        pridaj_svet(slot_worlds[52], "open_world_45", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[46], "open_world_39", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[48], "open_world_41", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[54], "open_world_47", 0, action_code[3], 10);
        world_action();
        pridaj_svet(slot_worlds[68], "open_world_36", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[50], "open_world_43", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[66], "open_world_54", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[44], "open_world_37", 0, action_code[3], 10);
        world_action();
        pridaj_svet(slot_worlds[65], "open_world_55", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[37], "open_world_31", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[47], "open_world_40", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[51], "open_world_44", 0, action_code[3], 10);
        world_action();
        pridaj_svet(slot_worlds[57], "open_world_51", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[42], "open_world_35", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[55], "open_world_49", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[53], "open_world_46", 0, action_code[3], 10);
        world_action();
        pridaj_svet(slot_worlds[40], "open_world_32", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[49], "open_world_42", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[69], "open_world_52", 0, action_code[3], 10);
        pridaj_svet(slot_worlds[58], "open_world_38", 0, action_code[3], 10);

        // A caption other than null, action_code[5] or action_code[6] makes pridaj_svet ignore
        // these req_lvl values.
        pridaj_svet(slot_worlds[34], "open_world_27", 4, action_code[3], 10);
        pridaj_svet(slot_worlds[39], "open_world_33", 6, action_code[3], 10);
        pridaj_svet(slot_worlds[32], "NOTHING", 1, action_code[3], 10);






        this.transform.position = new Vector3(pom_float, this.transform.position.y, this.transform.position.z);
        // Zeroing the velocity stops leftover drag momentum from moving the rebuilt row.
        dobeh = 0;

        // Each pass can leave an unlocked tile stuck behind another unlocked tile. Nine passes let
        // up to nine such tiles reach the front.
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
        post_vymennik_posuv_odomknutych_dolava();
    }

    /// <summary>
    /// One right-to-left sweep. An unlocked tile directly after a locked one swaps places with it
    /// and keeps moving left in the same sweep. For [A, L, L, U1, U2], U1 ends at slot 1 and U2
    /// stays, giving [A, U1, L, L, U2]. Because i stays above 1, slot 0 never changes.
    /// </summary>
    public void post_vymennik_posuv_odomknutych_dolava()
    {
        for (int i = obj_to_destroy.Count - 1; i > 1; i--)
        {
            // A tile captioned action_code[0] (a sale or action tile) is never moved from its own
            // slot.
            if (obj_to_destroy[i].transform.Find("action").GetComponent<SpriteRenderer>().sprite != action_code[0])
                if ((obj_to_destroy[i].transform.Find("locked").GetComponent<SpriteRenderer>().enabled == false &&
                    obj_to_destroy[i - 1].transform.Find("locked").GetComponent<SpriteRenderer>().enabled == true)
                    )
                {
                    // The world positions are swapped as well as the list entries, so each tile's
                    // screen slot still matches its list slot.
                    ALL.pom_vector3 = obj_to_destroy[i].transform.position;
                    obj_to_destroy[i].transform.position = obj_to_destroy[i - 1].transform.position;
                    obj_to_destroy[i - 1].transform.position = ALL.pom_vector3;

                    ALL.pom_obj = obj_to_destroy[i];
                    obj_to_destroy[i] = obj_to_destroy[i - 1];
                    obj_to_destroy[i - 1] = ALL.pom_obj;
                }
        }
    }

    /// <summary>
    /// Maps a slot_worlds index to the world its lobby tile opens (refresh_slot_worlds_visual):
    /// 6..31 to 0..25, that is index - 6, and the later slots as the lobby places them. An index
    /// with no world tile returns -1.
    /// </summary>
    public int namapuj_index(int index)
    {
        // Every slot_worlds index that refresh_slot_worlds_visual gives a world id maps to that
        // id. For example, 58 returns 38, matching "open_world_38". The sale and action sprites (0
        // to 5) and 32, the "NOTHING" tile, return -1.
        switch (index)
        {
            case 6: return 0;
            case 7: return 1;
            case 8: return 2;
            case 9: return 3;
            case 10: return 4;

            case 11: return 5;
            case 12: return 6;
            case 13: return 7;
            case 14: return 8;
            case 15: return 9;

            case 16: return 10;
            case 17: return 11;
            case 18: return 12;
            case 19: return 13;
            case 20: return 14;

            case 21: return 15;
            case 22: return 16;
            case 23: return 17;
            case 24: return 18;
            case 25: return 19;

            case 26: return 20;
            case 27: return 21;
            case 28: return 22;
            case 29: return 23;
            case 30: return 24;

            case 31: return 25;
            case 34: return 27;
            case 35: return 28;
            case 36: return 30;
            case 37: return 31;

            case 39: return 33;
            case 40: return 32;
            case 41: return 34;
            case 42: return 35;
            case 44: return 37;

            case 46: return 39;
            case 47: return 40;
            case 48: return 41;
            case 49: return 42;
            case 50: return 43;

            case 51: return 44;
            case 52: return 45;
            case 53: return 46;
            case 54: return 47;
            case 55: return 49;

            case 56: return 50;
            case 57: return 51;
            case 58: return 38;
            case 59: return 53;
            case 61: return 57;

            case 62: return 58;
            case 63: return 59;
            case 64: return 60;
            case 65: return 55;
            case 66: return 54;

            case 67: return 48;
            case 68: return 36;
            case 69: return 52;
        }

        return -1;
    }



    public void world_action()
    {
        if (GameObject.Find("LOBBY_SVETY_ACTION_REWARD_3").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            pridaj_svet(slot_worlds[5], "open_world_ACTION_LOBBY_1000", 0, action_code[0]);
        else
   if (GameObject.Find("LOBBY_SVETY_ACTION_REWARD_2").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            pridaj_svet(slot_worlds[4], "open_world_ACTION_LOBBY_750", 0, action_code[0]);
        else
   if (GameObject.Find("LOBBY_SVETY_ACTION_REWARD_1").GetComponent<DateTime_CHECKER>().ready_to_action == true)
            pridaj_svet(slot_worlds[3], "open_world_ACTION_LOBBY_500", 0, action_code[0]);

    }

    /// <summary>
    /// Creates one tile at the next slot, sets its click action and decides its lock, caption,
    /// level label and buy badge. The caption passed in may be replaced: by action_code[4] for an
    /// unseen unlocked world, by action_code[3] for a locked one, or by null for an unlocked secret
    /// tile.
    /// </summary>
    public void pridaj_svet(Sprite s, string button_akcia, int req_lvl, Sprite horny_titulok = null, int secret_world_unlocked_index = 0)
    {
        // pridaj slot world
        if (button_akcia.Contains("SALE") || button_akcia.Contains("ACTION"))
        {
            // Tiles whose action contains SALE or ACTION use the animated prefab. All other tiles
            // use the static prefab.
            ALL.pom_obj = (GameObject)Instantiate(slot_world_prefab);
        }
        else
        {
            ALL.pom_obj = (GameObject)Instantiate(slot_world_prefab_NO_ANIM);

            // The id is the third '_'-separated part of the action. "open_world_50" gives 50.
            if (SLOT_WORLDS_MANAGER.first_world_to_play_ever_id == -1)
                SLOT_WORLDS_MANAGER.first_world_to_play_ever_id = int.Parse(button_akcia.Split('_')[2]);
        }

        ALL.pom_obj.GetComponent<SpriteRenderer>().sprite = s;
        ALL.pom_obj.transform.parent = GameObject.Find("POSUV_SVETOV").transform;
        // The tiles are parented to the POSUV_SVETOV object and spaced 3 local units apart.
        ALL.pom_obj.transform.localPosition = new Vector3(world_pos_index * 3, 0, 0);

        ALL.pom_obj.GetComponent<Button>().akciaPoKliknuti = button_akcia;

        // lvl disable
        ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = false;


        // akcia
        if (horny_titulok == null || horny_titulok == action_code[5] || horny_titulok == action_code[6])
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh player is at level 0 and
            // sees req_lvl 0 tiles unlocked. A world bought with money is unlocked at any level.
            if ((PlayerPrefs.GetInt("level") >= req_lvl || PlayerPrefs.GetInt(s.name + "_unlocked_via_money") == 1))
            {
                ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = false;

                // A world with no LOBBY_WORLDS_ flag set gets caption action_code[4].
                if (PlayerPrefs.GetInt("LOBBY_WORLDS_" + button_akcia) == 0)
                    horny_titulok = action_code[4];
                else
                    horny_titulok = horny_titulok;

                // Only an exact level match is recorded. With level 11, worlds 2 and 12 both
                // qualify, and the one added last, world 12, is kept.
                if (PlayerPrefs.GetInt("level") == req_lvl)
                {
                    new_world_unlocked_on_change_sprite = s;
                    new_world_unlocked_on_change_id = int.Parse(button_akcia.Split('_')[2]);
                }
            }
            else
            {
                horny_titulok = action_code[3];
                // The label shows the required level plus one. A tile with req_lvl 20 shows "21".
                ALL.pom_obj.transform.Find("lvl").GetComponent<TextMesh>().text = "" + (req_lvl + 1);
                ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = true;


                // A req_lvl above 9 gives a label of 11 or more, so a font size of 150 is set.
                if (req_lvl > 9)
                    ALL.pom_obj.transform.Find("lvl").GetComponent<TextMesh>().fontSize = 150;


                ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = true;
                ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().enabled = true;
                ALL.pom_obj.transform.Find("buy").GetComponent<BoxCollider>().enabled = true;
                ALL.pom_obj.transform.Find("buy").GetComponent<Button>().enabled = true;

                // The buy badge comes from the highest threshold met. For example, req_lvl 22 uses
                // buy_sprites[7]. A req_lvl below 3 meets no threshold, so the prefab's badge
                // sprite is kept.
                if (req_lvl >= 30)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[8];
                }
                else if (req_lvl >= 15)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[7];
                }
                else if (req_lvl >= 11)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[6];
                }
                else if (req_lvl >= 10)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[5];
                }
                else if (req_lvl >= 8)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[4];
                }
                else if (req_lvl >= 7)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[3];
                }
                else if (req_lvl >= 6)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[2];
                }
                else if (req_lvl >= 4)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[1];
                }
                else if (req_lvl >= 3)
                {
                    ALL.pom_obj.transform.Find("buy").GetComponent<SpriteRenderer>().sprite = buy_sprites[0];
                }
            }
        }







        // Set after the level branch so that any caption chosen there is applied.
        ALL.pom_obj.transform.Find("action").GetComponent<SpriteRenderer>().sprite = horny_titulok;

        // The secret state overrides the level result: the tile shows "?" and is locked unless the
        // counter reaches the index. Unlocking hides both the label and the lock and clears the
        // caption. A counter of 1 opens world 23 but not world 19, which needs 2.
        if (secret_world_unlocked_index != 0)
        {
            ALL.pom_obj.transform.Find("lvl").GetComponent<TextMesh>().text = "?";
            ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = true;
            ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = true;

            if (PlayerPrefs.GetInt("SECRET WORLD COUNTER") >= secret_world_unlocked_index)
            {
                ALL.pom_obj.transform.Find("lvl").GetComponent<MeshRenderer>().enabled = false;
                ALL.pom_obj.transform.Find("locked").GetComponent<SpriteRenderer>().enabled = false;
                ALL.pom_obj.transform.Find("action").GetComponent<SpriteRenderer>().sprite = null;
            }
        }





        // The tile is registered and the slot advanced only after setup, so the tile's x uses the
        // slot it was counted in.
        world_pos_index++;
        obj_to_destroy.Add(ALL.pom_obj);
    }
}
