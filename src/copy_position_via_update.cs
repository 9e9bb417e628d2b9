/*
 * Every frame, moves this object to the target's position on the enabled axes and keeps its own
 * coordinate on the others. It does nothing while target is null.
 */
using UnityEngine;

public class copy_position_via_update : MonoBehaviour {

    public Transform target;

    public bool x = true;
    public bool y = true;
    public bool z = true;

    void Update()
    {
        if (target != null)
        {
            // Uses the shared ALL scratch floats. They are filled and read within this one call,
            // so no other code runs between the write and the read.
            ALL.pom_float = target.position.x;
            ALL.pom_float2 = target.position.y;
            ALL.pom_float3 = target.position.z;

            if (x == false) { ALL.pom_float = transform.position.x; }
            if (y == false) { ALL.pom_float2 = transform.position.y; }
            if (z == false) { ALL.pom_float3 = transform.position.z; }


            transform.position = ALL.newVector3(ALL.pom_float, ALL.pom_float2, ALL.pom_float3);
        }
    }
}
