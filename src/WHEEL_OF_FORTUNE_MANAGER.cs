/*
 * Shows or hides the wheel's running-winnings panel. Awake hides it together with the dark spin
 * button, and refresh_wheel_vyhry_info shows it with the amount so far, for example 300 as "300+".
 */
using UnityEngine;

public class WHEEL_OF_FORTUNE_MANAGER : MonoBehaviour {

    public int total_koleso_vyhra;
    public bool extra_spin_fow_adv_trigered;
    
    // Use this for initialization
    void Awake() {
        Button.setAllButtonsInMainHangarActive("wheel_vyhry_info", false);
        Button.setAllButtonsInMainHangarActive("button_wheel_start_spin_dark", false);
    }

    public void refresh_wheel_vyhry_info(int vyhra_so_far)
    {
        Button.setAllButtonsInMainHangarActive("wheel_vyhry_info", true);
        GameObject.Find("vyhry_txt").GetComponent<TextMesh>().text = vyhra_so_far + "+";
    }


}
