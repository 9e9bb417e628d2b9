using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shields of the planets in the space builder's attacks. Only what Button's space-builder methods use; nothing in
/// this program reaches it.
/// </summary>
public class ShieldManager : MonoBehaviour {

	public static void damage_AI_shield(int index){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void turn_off_all_shields(){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void turn_on_specific_shields(List<int> stity){
		throw new NotSupportedException("space builder: not part of this program");
	}
}
