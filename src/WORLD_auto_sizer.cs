using System;
using UnityEngine;

/// <summary>
/// Zoom and size of the planet in the space builder. Only what Button's space-builder methods use; nothing in this
/// program reaches it.
/// </summary>
public class WORLD_auto_sizer : MonoBehaviour {

	public bool solar_system;

	public void end_zoom(){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void set_shields_automaticaly(){
		throw new NotSupportedException("space builder: not part of this program");
	}
}
