/*
 * Shows a two-second "Game closing in" countdown from Start and quits the application at zero.
 * Elapsed time is truncated, so the text reads 2, then 1, and the application quits at 2 s.
 */
using UnityEngine;
using System;

public class GAME_ENDING_LAST_SECS : MonoBehaviour
{
    public int rndm;
    int secs_to_end = 2;

    public float time_a;
    // Use this for initialization
    public bool reklama = true;
    void Start()
    {
        // rndm picks the ad call. Below 25 in the last second, or below 50 earlier, requests
        // Zobraz_inter_reklamu(false), and the other last-second values request the DLHU call.
        // Start clears reklama and each request clears it again, so only a later outside
        // assignment enables one request.
        rndm = UnityEngine.Random.Range(0, 100);
        time_a = Time.time;
        reklama = false;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Find("text").GetComponent<TextMesh>().text = "Game closing in " + Mathf.Max(0, secs_to_end - (int)(Time.time - time_a));
        if (reklama)
        {
            if (secs_to_end - (int)(Time.time - time_a) <= 1)
            {

                if (rndm < 25)
                {
                    SLOTS.Zobraz_inter_reklamu(false);
                }
                else
                {
                    SLOTS.Zobraz_inter_reklamu_DLHU();
                }
                reklama = false;

            }
            else
            {

                if (rndm < 50)
                {
                    if (rndm < 50)
                    {
                        SLOTS.Zobraz_inter_reklamu(false);
                    }
                    else
                    {
                        SLOTS.Zobraz_inter_reklamu_DLHU();
                    }

                    reklama = false;

                }
            }
        }
        if (secs_to_end - (int)(Time.time - time_a) <= 0)
        {
            Application.Quit();
        }

    }
}
