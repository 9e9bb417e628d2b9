/*
 * Shifts an object horizontally to suit the screen's aspect ratio. Start snapshots the original
 * positions, and proces rebuilds the shifted ones from that snapshot. It uses the goTo2 position
 * list if there is one, otherwise the FX_CONTINUITY list, otherwise the local position.
 */
using UnityEngine;

public class screen_resolution_POSITION_FIX : MonoBehaviour {

    private float resolution_pomer_ideal = 10; // resolution fix
    Vector3 def_pos = ALL.newVector3(0, 0, 0);

    /// <summary>
    /// Scales the shift. With 1, an object left of centre on a 1080x1920 portrait screen moves
    /// about 1.78 units to the right.
    /// </summary>
    public float nasobitel_posunu = 1;
    goTo2 gt2;
    goTo2 gt2_pom;
    int left_right_direction = 1;

    FX_CONTINUITY fxcon;
    FX_CONTINUITY fxcon_pom;

    private int x_resolution;
    private float resolution_pomer;

    /// <summary>
    /// A fixed x offset added after the ratio-based shift.
    /// </summary>
    public float x_minus;

    // Use this for initialization
    void Start()
    {

        x_resolution = Screen.width;

        if (GetComponent<goTo2>() != null)
        {
            gt2 = GetComponent<goTo2>();

            // These helper instances only hold copies of the original position arrays. Each value
            // is copied element by element, so the originals survive later edits to the live list.
            gt2_pom = new goTo2();
            gt2_pom.list_of_pos = new Vector3[gt2.list_of_pos.Length];

            for (int i = 0; i < gt2.list_of_pos.Length; i++)
            {
                gt2_pom.list_of_pos[i] = gt2.list_of_pos[i];
            }
        }else if (GetComponent<FX_CONTINUITY>() != null)
        {
            fxcon = GetComponent<FX_CONTINUITY>();

            fxcon_pom = new FX_CONTINUITY();
            fxcon_pom.list_of_positions = new Vector3[fxcon.list_of_positions.Length];

            for (int i = 0; i < fxcon.list_of_positions.Length; i++)
            {
                fxcon_pom.list_of_positions[i] = fxcon.list_of_positions[i];
            }

        }else
        {
            // Only the fallback path keeps a base position, and it uses local rather than world
            // coordinates.
            this.def_pos = this.transform.localPosition;
        }

        proces();
    }

    /// <summary>
    /// Each call rebuilds the positions from the snapshot, so calling it many times does not add up
    /// the shift.
    /// </summary>
    public void proces()
    {
        // Objects left of world x = 0 shift right and all others shift left, so the shift points
        // toward x = 0 whichever side the object starts on.
        if (this.transform.position.x < 0)
        {
            this.left_right_direction = 1;
        }
        else
        {
            this.left_right_direction = -1;
        }


        // posun dany z pomeru
        this.resolution_pomer = (float)Screen.height / Screen.width;
        
        // goto options
        if (gt2 != null)
        {
            for (int i = 0; i < gt2.list_of_pos.Length; i++)
            {
                gt2.list_of_pos[i] = gt2_pom.list_of_pos[i] + ALL.newVector3(1, 0, 0) * this.left_right_direction * nasobitel_posunu * resolution_pomer + ALL.newVector3(this.x_minus, 0, 0);
            }
        }else
        if (fxcon != null)
        {
            for (int i = 0; i < fxcon.list_of_positions.Length; i++)
            {
                fxcon.list_of_positions[i] = fxcon_pom.list_of_positions[i] + ALL.newVector3(1, 0, 0) * this.left_right_direction * nasobitel_posunu * resolution_pomer + ALL.newVector3(this.x_minus, 0, 0);
            }
        }else
        {
            // default option
            this.transform.localPosition = this.def_pos + ALL.newVector3(1, 0, 0) * this.left_right_direction * nasobitel_posunu * resolution_pomer + ALL.newVector3(this.x_minus, 0, 0);
            // toto pri tomto objekte je posunute aj mimo tak to urovnaj manualne
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        
    }

}
