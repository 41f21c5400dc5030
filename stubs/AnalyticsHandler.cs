// Stand-in for the analytics service: events go to the log.
using UnityEngine;

public class AnalyticsHandler : MonoBehaviour {

	public static AnalyticsHandler instance;

	void Awake()
	{
		instance = this;
	}

	public void LogEvent(string category, string action)
	{
		Debug.Log("Analytics: " + category + ", " + action);
	}
}
