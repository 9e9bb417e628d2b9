/*
 * Declares a MonoBehaviour component that has no fields or methods, so it adds no behaviour of its
 * own.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConnectingAnim : MonoBehaviour {

}
