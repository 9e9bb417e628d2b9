using UnityEngine;

/// <summary>
/// Swiping between planets in the space builder's solar system view. Only switched off by
/// Button's solar system methods; no member is used.
/// </summary>
public class swipe_worlds_in_solar_system : MonoBehaviour {
}
