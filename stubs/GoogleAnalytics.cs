// Stand-in for the analytics plug-in: each call prints one line.
using UnityEngine;

public class GoogleAnalytics
{
	public static GoogleAnalytics instance = new GoogleAnalytics();

	public void LogEvent(string category, string action)
	{
		Debug.Log("GoogleAnalytics.LogEvent " + category + " / " + action);
	}

	public void LogScreen(string title)
	{
		Debug.Log("GoogleAnalytics.LogScreen " + title);
	}
}
