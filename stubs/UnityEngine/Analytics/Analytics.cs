// Stand-in for the game engine's analytics service: events are printed, nothing is sent.
using System;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName)
		{
			Console.WriteLine("Analytics event: " + customEventName);
		}
	}
}
