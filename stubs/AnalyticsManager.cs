// Stand-in for the analytics service, which can't be reached here: it logs each event hit and keeps the names sent, in order.
using System;
using System.Collections.Generic;

public class AnalyticsManager {
	public static readonly AnalyticsManager Instance = new AnalyticsManager();
	public readonly List<string> sent = new List<string>();

	public void SendEventHit(string name, Dictionary<string, object> parameters) {
		sent.Add(name);
		Console.WriteLine("analytics event: " + name);
	}
}
