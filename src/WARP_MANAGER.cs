using UnityEngine;

/// <summary>
/// Warp between planets of the space builder. Only what Button's space-builder methods use; nothing in this program
/// reaches it.
/// </summary>
public class WARP_MANAGER : MonoBehaviour {

	public static bool current_warp_is_player_planet;
}
