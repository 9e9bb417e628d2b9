using UnityEngine;

/// <summary>
/// Nebula of the space builder. Only named by ALL.NEBULA_MANAGER_LINK; no member is used.
/// </summary>
public class Nebula_MANAGER : MonoBehaviour {
}
