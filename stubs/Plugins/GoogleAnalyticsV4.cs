// Stands in for the Google Analytics v4 plug-in (GoogleAnalyticsV4): the events are taken, nothing is sent or printed.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
	}
}
