/*
 * Each fixed step runs postupny_nabiehac tick_per_fixedupdate times on the displayed number,
 * moving it toward money_goto.
 */
using UnityEngine;

public class money_anim_napocitavanie : MonoBehaviour {
    public int money_goto=0;
    int i;
    public int tick_per_fixedupdate = 1;

    public void FixedUpdate()
    {
        i = 0;
        while (i < tick_per_fixedupdate)
        {
            // The text is parsed as an int on every step, so it must already hold a plain integer.
            GetComponent<TextMesh>().text = "" + SLOTS.postupny_nabiehac(int.Parse(GetComponent<TextMesh>().text), this.money_goto, 29);
            i++;
        }
    }
}
