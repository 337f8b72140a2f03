// Stand-in for the infinite-runner framework's ScenarioManager: actions scheduled at times of play.
using System;
using System.Collections.Generic;
using System.Linq;
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// At Start, the Scenario schedules its actions; each runs once when its time of play has come.
	/// </summary>
	public class ScenarioManager : MonoBehaviour
	{
		protected List<(float time, Action action, string eventName)> _events = new List<(float, Action, string)>();
		protected float _startTime;

		protected virtual void Start()
		{
			_startTime = Time.time;
			Scenario();
		}

		protected virtual void Scenario()
		{
		}

		/// <summary>
		/// Schedules the action at a time of play written "hh:mm:ss:fff".
		/// </summary>
		protected virtual void AddTimeEvent(string timeString, Action action, string eventName)
		{
			float[] parts = timeString.Split(':').Select(float.Parse).ToArray();
			_events.Add((parts[0] * 3600 + parts[1] * 60 + parts[2] + parts[3] / 1000, action, eventName));
		}

		protected virtual void Update()
		{
			foreach (var due in _events.Where(e => e.time <= Time.time - _startTime).ToList())
			{
				_events.Remove(due);
				due.action();
				if (!string.IsNullOrEmpty(due.eventName))
				{
					MMEventManager.TriggerEvent(new MMGameEvent(due.eventName));
				}
			}
		}
	}
}
