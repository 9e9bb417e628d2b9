using UnityEngine;

public class forced_bonus_adv_textovy_odpocet : MonoBehaviour
{
    private int time;
    private int fps;
    TextMesh tm;

    public void Odpocitaj(int _time)
    {
        fps = 45;
        // Seconds become steps at an assumed 45 per second; 10 s gives 450. The text shows whole
        // seconds, rounded down.
        time = _time * fps;

        Button.setAllButtonsInMainHangarActive("button_forced_bonus_adv", true);

        tm = transform.Find("txt").GetComponent<TextMesh>();
    }

    void FixedUpdate()
    {
        if (time > 0)
        {
            time--;
            tm.text = "" + time / fps;

            if (time <= 0)
            {
                Ukonci();
            }
        }
        // The offer comes once the advert time is over (paid spins bring it nearer, a watched
        // advert puts it off) and no other offer is calming down; it stays up for 10 s.
        else if (Time.time > SLOTS.adtime && SLOTS.ACTION_klud_timer == 0 && SLOTS.je_inter_reklama_ready(true))
        {
            SLOTS.adtime = Time.time + Random.Range(120, 180);
            Odpocitaj(10);
        }
    }


    public void Ukonci ()
    {
        // -1 stops FixedUpdate from counting until Odpocitaj is called again.
        time = -1;
        Button.setAllButtonsInMainHangarActive("button_forced_bonus_adv", false);
    }
}
