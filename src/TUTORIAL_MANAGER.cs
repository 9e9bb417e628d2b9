using UnityEngine;

/// <summary>
/// The tutorial's record of the last step used; ALL.Awake clears it when a scene starts.
/// </summary>
public class TUTORIAL_MANAGER : MonoBehaviour {

	public static string name_last_used = string.Empty;
}
