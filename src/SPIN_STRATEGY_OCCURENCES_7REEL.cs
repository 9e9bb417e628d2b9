/*
 * Decides each spin's result for a seven-column slot grid that pays on how many cells one symbol
 * fills rather than on lines. A spin generates SLOTS.sem from three randomly chosen symbols and
 * scores it into the shared SLOTS win lists and payout. It can discard a winning grid and start
 * over before computing the win-to-bet ratio and spending boost charges. Scoring uses ALL.pom_int5
 * to pom_int9 as scratch and also feeds quest progress on a win. The swap helpers assume
 * SLOTS.best_result_so_far already holds the payout the grid must keep.
 */
using UnityEngine;
using System.Collections.Generic;


public class SPIN_STRATEGY_OCCURENCES_7REEL : MonoBehaviour {

    /// <summary>
    /// Payout total of the last scoring pass, set back to SLOTS.best_result_so_far after a trial
    /// swap.
    /// </summary>
    private static int current_sum_money_result;
    private static int new_item_changed_value;
    private static int majoritny_item;
    /// <summary>
    /// Where the last trial swap wrote and what it replaced, used to restore the cell.
    /// </summary>
    private static int sem_changed_i, sem_changed_j;
    private static int sem_changed_value;

    private static int most_item_count_so_far;
    private static int most_item_count_so_far_value;

    /// <summary>
    /// Occurrence count for each symbol 0 to 9, rebuilt on every urci_majoritny_item call.
    /// </summary>
    public static List<int> pocty_itemov;
    /// <summary>
    /// Most frequent main symbol found by scoring, and its cell count.
    /// </summary>
    static int dominant_symbol, dominant_symbol_count, dominant_symbol_count2;

    /// <summary>
    /// Symbols drawn for each spin; cells favour main_symbol, then main_symbol2, and rarely
    /// main_symbol3.
    /// </summary>
    static int main_symbol;
    static int main_symbol2, main_symbol3;

    private static int pom_a, pom_b, pom_c;
    //SYMBOLS
    private static int xa = 10, xb = 11, xc = 12, xd = 13, xe = 14, xf = 15, xg = 16, xh = 18, xi = 21, xj = 25;


    private static int aa = 1;
    /// <summary>
    /// Base payouts of 10 to 25 by symbol index; aa is 1, so the list holds xa through xj
    /// unchanged.
    /// </summary>
    public static int[] DEFAULT_WORLDS_paytable_list = new int[] { xa * aa, xb * aa, xc * aa, xd * aa, xe * aa, xf * aa, xg * aa, xh * aa, xi * aa, xj * aa };

    

    /// <summary>
    /// Entry point for a spin: clears reward state, gives SLOTS.extra_luck3 a random 0 to 9 only if
    /// SLOTS.zvyhodnenie() is true and the stored game_enter_spins is under 100, then generates and
    /// scores a grid.
    /// </summary>
    public static void DEFAULT_WORLDS_start_spinning_proces2()
    {
        SLOTS.spinning_in_progress = true;

        SLOTS.resolve_rewards = true;
        SLOTS.rewarding_in_progress = false;
        // -1 is below any payout of 0 or more, so the first scored total is taken as best.
        SLOTS.best_result_so_far = -1;
        ALL.pom_int9 = PlayerPrefs.GetInt("game_enter_spins");
        if (SLOTS.zvyhodnenie() && ALL.pom_int9 < 100) { SLOTS.extra_luck3 = Random.Range(0, 10); }
        else { SLOTS.extra_luck3 = 0; }
        DEFAULT_WORLDS_generate_end_matrix();

        DEFAULT_WORLDS_check_whole_matrix_wins();

        current_sum_money_result = 0;
        for (int i = 0; i < SLOTS.next_winnings_money.Count; i++)
        {
            current_sum_money_result += SLOTS.next_winnings_money[i];
        }

        if (SLOTS.best_result_so_far < current_sum_money_result)
        {
            SLOTS.best_result_so_far = current_sum_money_result;
        }

        // Only a paying spin can be rerolled: half of SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE as a
        // percent chance, or the level check. The recursive call starts the whole spin over, and
        // the return stops this call before the ratio and counters.
        if (SLOTS.best_result_so_far != 0)
        {
            if (Random.Range(0, 100) < SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE / 2 || SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE_BY_LEVEL())
            {
                DEFAULT_WORLDS_start_spinning_proces2();
                return;
            }
        }
        // Ratio of payout to the displayed total bet, kept to two decimals: a payout of 12 on a
        // shown bet of 8 gives 1.5.
        SLOTS.vyherny_pomer = Mathf.Round(SLOTS.best_result_so_far / float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) * 100f) / 100f;

        // Only the spin that is kept reaches here, so each kept spin spends one boost charge.
        if (PlayerPrefs.GetInt("2X WINS COUNTER") > 0)
        {
            PlayerPrefs.SetInt("2X WINS COUNTER", PlayerPrefs.GetInt("2X WINS COUNTER") - 1);
        }

        if (PlayerPrefs.GetInt("2X LUCK COUNTER") > 0)
        {
            PlayerPrefs.SetInt("2X LUCK COUNTER", PlayerPrefs.GetInt("2X LUCK COUNTER") - 1);
            GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
            // State 0 hides the 2X LUCK visual once its counter reaches zero on this spin.
            if (PlayerPrefs.GetInt("2X LUCK COUNTER") == 0) { GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 0; }
            SLOTS.extra_luck += SLOTS.vypocet_stastia();
        }
    }

    /// <summary>
    /// Counts symbols in columns 0 and 1, rows 0 to 2, of SLOTS.sem_luck_bended and returns the
    /// most common one, with ties going to the larger index because of &gt;=.
    /// </summary>
    static int urci_majoritny_item()
    {
        pocty_itemov = new List<int>(); for (int i = 0; i < 10; i++) { pocty_itemov.Add(0); }

        for (int j = 0; j < 3; j++)
        {
            for (int k = 0; k < 2; k++)
            {
                pocty_itemov[SLOTS.sem_luck_bended[k][j]]++;
            }
        }

        most_item_count_so_far = 0;

        for (int i = 0; i < 10; i++)
        {
            if (pocty_itemov[i] >= most_item_count_so_far)
            {
                most_item_count_so_far = pocty_itemov[i];
                most_item_count_so_far_value = i;
            }
        }

        return most_item_count_so_far_value;
    }

    /// <summary>
    /// Repeats the single-cell swap pocet_krat times with one replacement symbol; the default -1
    /// draws that symbol at random.
    /// </summary>
    static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(int pocet_krat, int _new_item_changed_value = -1)
    {
        if (_new_item_changed_value == -1) { new_item_changed_value = Random.Range(0, 10); }
        else { new_item_changed_value = _new_item_changed_value; }

        for (int i = 0; i < pocet_krat; i++)
        {
            premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok();
        }
    }
    static int Random_left()
    {
        return Random.Range(0, 5);
    }
    /// <summary>
    /// Puts the replacement symbol in a random cell of columns 0 to 4 and rows 0 to 2, then
    /// restores the old symbol if the new total payout differs from SLOTS.best_result_so_far.
    /// </summary>
    static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok()
    {
        sem_changed_i = Random_left() ;
        sem_changed_j = Random.Range(0, 3);
        sem_changed_value = SLOTS.sem[sem_changed_i][sem_changed_j];

        SLOTS.sem[sem_changed_i][sem_changed_j] = new_item_changed_value;

        DEFAULT_WORLDS_check_whole_matrix_wins();

        current_sum_money_result = 0;
        for (int i = 0; i < SLOTS.next_winnings_money.Count; i++)
        {
            current_sum_money_result += SLOTS.next_winnings_money[i];
        }

        if (SLOTS.best_result_so_far != current_sum_money_result)
        {
            SLOTS.sem[sem_changed_i][sem_changed_j] = sem_changed_value;
        }
        // This final scoring keeps the SLOTS win lists in step with the grid after a kept or
        // undone swap.
        DEFAULT_WORLDS_check_whole_matrix_wins();
        current_sum_money_result = SLOTS.best_result_so_far;
    }
    
    /// <summary>
    /// Draws three symbols; the second and third are drawn again at most once when they equal the
    /// first, so duplicates remain possible. F1 held sets all three to 1.
    /// </summary>
    public static void DEFAULT_WORLDS_generate_end_matrix()
    {
        main_symbol = Random.Range(0, 10);
        main_symbol2 = Random.Range(0, 10);
        main_symbol3 = Random.Range(0, 10);
        if (main_symbol2 == main_symbol) { main_symbol2 = Random.Range(0, 10); }
        if (main_symbol3 == main_symbol) { main_symbol3 = Random.Range(0, 10); }
        if (Input.GetKey(KeyCode.F1))
        {
            main_symbol = 1; main_symbol2 = 1; main_symbol3 = 1;
        }
        

        SLOTS.sem = new List<List<int>>();

        // Builds seven columns of six symbols; scoring reads rows 0 to 2 of all seven.
        for (int i = 0; i < 7; i++)
        { // i = reel number
            SLOTS.sem.Add(new List<int>());
            for (int j = 0; j < 6; j++)
            {// j = reel symbol number 

                // Roll 0 to 99 per cell: under 73 gives main_symbol (73%), 73 to 95 main_symbol2
                // (23%), and 96 to 99 main_symbol3 (4%).
                ALL.pom_int7 = Random.Range(0, 100);
                if (ALL.pom_int7 < 73) { SLOTS.sem[i].Add(main_symbol); }
                else if (ALL.pom_int7 < 96) { SLOTS.sem[i].Add(main_symbol2); }
                else { SLOTS.sem[i].Add(main_symbol3); }
            }
        }

        dominant_symbol = main_symbol;
        dominant_symbol_count = 0;
        dominant_symbol_count2 = 0;
    }

    /// <summary>
    /// Counts the main symbols across seven columns by three rows, 21 cells, picks the most common,
    /// lists its positions and pays when it covers 16 or more cells.
    /// </summary>
    public static void DEFAULT_WORLDS_check_whole_matrix_wins()
    {
        ALL.pom_int7 = 0;
        ALL.pom_int8 = 0;
        ALL.pom_int9 = 0;
        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (SLOTS.sem[i][j] == main_symbol) { ALL.pom_int7++; }
                if (SLOTS.sem[i][j] == main_symbol2) { ALL.pom_int8++; }
                if (SLOTS.sem[i][j] == main_symbol3) { ALL.pom_int9++; }

            }
        }

        // Later checks override earlier ones, so ties favour main_symbol3, then main_symbol2.
        // Equal main symbols are counted once each for the same cell.
        if (ALL.pom_int7 >= ALL.pom_int8 && ALL.pom_int7 >= ALL.pom_int9) { dominant_symbol = main_symbol; dominant_symbol_count = ALL.pom_int7; }
        if (ALL.pom_int8 >= ALL.pom_int7 && ALL.pom_int8 >= ALL.pom_int9) { dominant_symbol = main_symbol2; dominant_symbol_count = ALL.pom_int8; }
        if (ALL.pom_int9 >= ALL.pom_int7 && ALL.pom_int9 >= ALL.pom_int8) { dominant_symbol = main_symbol3; dominant_symbol_count = ALL.pom_int9; }

        // Fresh lists on each pass, holding one group: next_winnings_items_list stores columns and
        // next_winnings_items_list_rows2 the rows at the same positions.
        SLOTS.next_winnings = new List<int>();
        SLOTS.next_winnings_money = new List<int>();
        SLOTS.next_winnings_items_list = new List<List<int>>();
        SLOTS.next_winnings_items_list_rows = new List<List<int>>();
        SLOTS.next_winnings_items_list_rows2 = new List<List<int>>();

        SLOTS.next_winnings_items_list_rows2.Add(new List<int>());
        SLOTS.next_winnings_items_list.Add(new List<int>());
        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (SLOTS.sem[i][j] == dominant_symbol)
                {
                    SLOTS.next_winnings_items_list_rows2[0].Add(j);
                    SLOTS.next_winnings_items_list[0].Add(i);
                }
            }
        }

        ALL.pom_int5 = 0;
        for (int i = 0; i < SLOTS.next_winnings_items_list.Count; i++) { ALL.pom_int5 += SLOTS.next_winnings_items_list[i].Count; }
        int pom_length = 6; //6 position count
        // 21 - 6 = 15, so the dominant symbol must cover at least 16 cells.
        if (ALL.pom_int5 > (21 - pom_length))
        {
            SLOTS.next_winnings.Add(1);
            // Each cell beyond 15 adds 0.795 to the multiplier. 16 cells give 0.225 + 7.95 * (7 -
            // 6) / 10 = 1.02, so symbol 0 (base 10) with a bet factor of 1 pays 10 after
            // truncation.
            int pom2 = (int)((DEFAULT_WORLDS_paytable_list[dominant_symbol] * 1) * (0.225f + 7.95f * ((pom_length + 1) - ( 22f - ALL.pom_int5 ) ) / 10)
                * (SLOTS.get_bet_value_by_number(PlayerPrefs.GetInt("bet")) / 10));
            // A full 21-cell grid doubles the payout: 10 * 4.995 truncates to 49, which is doubled
            // to 98.
            if (ALL.pom_int5 == 21) { pom2 *= 2; }
            SLOTS.next_winnings_money.Add(pom2);
            // Quest index 20 receives the winning cell count, only on paying grids.
            QUESTS_MANAGER.tick_quest_index(20, ALL.pom_int5);
        }
    }

    /// <summary>
    /// Returns SLOTS.sem at column a, row b, logging b in SLOTS.last_fsem_sequence on each call.
    /// </summary>
    public static int DW_fsem(int a, int b)
    {
        SLOTS.last_fsem_sequence.Add(b);
        return SLOTS.sem[a][b];
    }

    /// <summary>
    /// Base payout lookup by symbol index, where -1 yields 0.
    /// </summary>
    public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu, int pom_zhod)
    {
        if (index_itemu == -1) { return 0; }
        return DEFAULT_WORLDS_paytable_list[index_itemu]; }
}
