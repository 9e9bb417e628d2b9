// Stands in for the Google Analytics v4 plug-in (GoogleAnalyticsV4): events are kept in a list, nothing is sent or printed.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	/// <summary>One logged event.</summary>
	public class LoggedEvent
	{
		public string Category;
		public string Action;
		public string Label;
		public long Value;
	}

	/// <summary>Every event logged on this component, oldest first.</summary>
	public List<LoggedEvent> events = new List<LoggedEvent>();

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		events.Add(new LoggedEvent { Category = eventCategory, Action = eventAction, Label = eventLabel, Value = value });
	}
}
