using System;
using UnityEngine;

/// <summary>
/// Spaceship building of the space builder. Only what Button's space-builder methods use; nothing in this program
/// reaches it.
/// </summary>
public class SPACESHIP_BUILD_MANAGER : MonoBehaviour {

	public static void visualize_ship(GameObject spaceship){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void click_at(float x, float y, Transform clicked){
		throw new NotSupportedException("space builder: not part of this program");
	}
}
