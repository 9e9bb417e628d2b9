using UnityEngine;

/// <summary>
/// Darkens everything but one object in the space builder. Only what Button's space-builder methods use; nothing in
/// this program reaches it.
/// </summary>
public class VsetkoStmavovac : MonoBehaviour {

	public bool zapni;

	public GameObject ignore_object;
}
