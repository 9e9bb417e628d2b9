// Stands in for the phone's local notifications (NOTIFICATION_MANAGER on the camera): cancelling prints a line and is counted.
using UnityEngine;

public class NOTIFICATION_MANAGER : MonoBehaviour
{
	/// <summary>How many times the scheduled local notifications were cancelled.</summary>
	public int cancel_count;

	/// <summary>Cancels every scheduled local notification of the game (the stand-in phone holds none).</summary>
	public void zrus_notifikacie()
	{
		cancel_count++;
		print("[notifications] scheduled local notifications cancelled");
	}
}
