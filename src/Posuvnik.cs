using System;
using UnityEngine;

/// <summary>
/// Scroller of the space builder's shop lists. Only what Button's space-builder methods use; nothing in this program
/// reaches it.
/// </summary>
public class Posuvnik : MonoBehaviour {

	public void resetniPoziciuNadol(){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void change_to_bazzar_posun_vysku(){
		throw new NotSupportedException("space builder: not part of this program");
	}

	public void change_to_missions_posun_vysku(){
		throw new NotSupportedException("space builder: not part of this program");
	}
}
