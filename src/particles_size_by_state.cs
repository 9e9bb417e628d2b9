using UnityEngine;

/// <summary>
/// Sizes a background particle effect by state (state 0 the normal size, 1 the shop view's). Only
/// Button's space-builder methods that nothing in this program reaches set state and delay; the sizing is not
/// part of this program.
/// </summary>
public class particles_size_by_state : MonoBehaviour {

	public int state = 0;
	public int delay = 0;
	public float[] list_of_sizes = new float[] { 1f, 0.5f };
}
