/*
 * Keeps a persistent cooldown per GameObject, stored as a due date under the object's name plus
 * "_DATE" through ALL's date helpers. Awake creates that date on the first run, FixedUpdate
 * re-reads the remaining seconds through tick every 180 steps, and countdown_next pushes the date
 * forward and clears ready_to_action.
 */
using UnityEngine;

public class DateTime_CHECKER : MonoBehaviour
{
    int timer;
    float obnovovacia_frekvencia_sekund = 3;

    public float proc_when_time_is_over_secs = 1;
    public float proc_when_time_is_over_mins;
    public float proc_when_time_is_over_hours;
    public float proc_when_time_is_over_days;

    public int time_to_end = 1;
    public bool skip_first_tick;
    public bool ready_to_action;
    public float extra_secs_on_every_next_except_first;
    public float extra_mins_on_every_next_except_first;
    public float extra_hours_on_every_next_except_first;
    void Awake()
    {
        // With no stored date the cooldown is ready at once, or, with skip_first_tick, one full
        // period away. Example: 1 s plus 5 min gives 301 s.
        if (ALL.je_load_date_nenastaveny(gameObject.name + "_DATE"))
        {
            ALL.save_date(gameObject.name + "_DATE", ALL.DATETIME_NOW);
            if (skip_first_tick)
            {
                ALL.save_date(gameObject.name + "_DATE", ALL.DATETIME_NOW.AddSeconds(proc_when_time_is_over_secs + proc_when_time_is_over_mins * 60 + proc_when_time_is_over_hours * 60 * 60 + proc_when_time_is_over_days * 60 * 60 * 24));
            }
        }

        tick();
        // A random start offset of 0 to 179 steps staggers the ticks when many checkers run.
        timer += Random.Range(0, (int)(obnovovacia_frekvencia_sekund * 60));

    }

    void FixedUpdate()
    {
        timer++;
        if (timer % (obnovovacia_frekvencia_sekund * 60) == 0)
            tick();
    }
    public void tick()
    {
        // The whole period (seconds, minutes, hours and days) takes effect through the date stored
        // in the future.
        time_to_end = (int)(ALL.load_date(gameObject.name + "_DATE") - ALL.DATETIME_NOW).TotalSeconds;

        if (time_to_end <= 0)
        {
            // This is the only place it is set and countdown_next is the only place it is cleared,
            // so it stays true even if the date moves.
            ready_to_action = true;
        }
    }

    /// <summary>
    /// multiply scales the whole period including the extras, and days get no extra. Example: 1 s,
    /// 5 min and 1 extra min with multiply 2 give 2 × 361 = 722 s.
    /// </summary>
    public void countdown_next(int multiply = 1)
    {
        ready_to_action = false;
        ALL.save_date(gameObject.name + "_DATE", ALL.DATETIME_NOW.AddSeconds(multiply * (proc_when_time_is_over_secs + extra_secs_on_every_next_except_first
            + (extra_mins_on_every_next_except_first + proc_when_time_is_over_mins) * 60
            + (extra_hours_on_every_next_except_first + proc_when_time_is_over_hours) * 60 * 60
            + proc_when_time_is_over_days * 60 * 60 * 24)));

        tick();
    }

    /// <summary>
    /// Uses the value from the last tick, so it can lag by up to 180 steps.
    /// </summary>
    public string time_till_next_in_string()
    {

        if (time_to_end > 0)
        {
            return ALL.time_prepocet(time_to_end);
        }
        else
        {
            return ("Ready");
        }
    }

}
