using UnityEngine;

/// <summary>
/// Polls the hourly wheel timer. When it is ready, the wheel is shown and the countdown text
/// cleared; otherwise the wheel is hidden and the time left is shown.
/// </summary>
public class WOF_HOURLY : MonoBehaviour {

    private int timer = 0;

    // Use this for initialization
    void Start()
    {
        this.tick();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        timer++;
        // Ticks on every 60th fixed step; with a 0.02 s step that is every 1.2 s. Start calls tick
        // once so the first state shows at once.
        if (timer % (60) != 0) return;

        this.tick();
        // the bonus screen opens by itself, as the sale popups do, only while nothing else is up:
        // no minigame, and no window or offer under the blur (the boost window, an ad offer)
        if (GameObject.FindGameObjectWithTag("minigame") == null && !Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled)
            ALL.SLOTS_LINK.check_bonus_and_open_if_new();
    }

    public void tick()
    {
        if (GameObject.Find("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            // The colour is reset only when the wheel goes from hidden to shown, so a wheel
            // already visible keeps its current colour.
            if (GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled == false)
            {
                GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().color = ALL.COLOR_WHITE_EMPTY;
            }
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("txt_wheel_of_fortune_timer").GetComponent<TextMesh>().text = "";
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY>().enabled = true;
        }
        else
        {
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY>().enabled = false;
            GameObject.Find("txt_wheel_of_fortune_timer").GetComponent<TextMesh>().text = GameObject.Find("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
        }
    }
}
