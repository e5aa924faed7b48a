// Stand-in for the Google Analytics plugin (GoogleAnalyticsV3): each hit is logged and kept in hits instead of sent.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3
{
	public static readonly GoogleAnalyticsV3 instance = new GoogleAnalyticsV3();

	// One line a hit, in the order sent: "StartSession", "LogScreen <name>", "LogEvent <category>, <action>, <label>, <value>".
	public readonly List<string> hits = new List<string>();

	public void StartSession()
	{
		Record("StartSession");
	}

	public void LogScreen(string title)
	{
		Record("LogScreen " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Record("LogEvent " + eventCategory + ", " + eventAction + ", " + eventLabel + ", " + value);
	}

	private void Record(string hit)
	{
		hits.Add(hit);
		Debug.Log("Analytics: " + hit);
	}
}
