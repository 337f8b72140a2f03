// Stand-in for the framework's MMEventManager: hands events to the listeners of their type.
using System;
using System.Collections.Generic;

namespace MoreMountains.Tools
{
	public static class MMEventManager
	{
		private static readonly Dictionary<Type, List<Delegate>> _listeners = new Dictionary<Type, List<Delegate>>();

		public static void AddListener<T>(Action<T> listener)
		{
			if (!_listeners.ContainsKey(typeof(T)))
			{
				_listeners[typeof(T)] = new List<Delegate>();
			}
			// Duplicates are kept, so a listener added twice hears twice; the framework skips
			// them.
			_listeners[typeof(T)].Add(listener);
		}

		public static void RemoveListener<T>(Action<T> listener)
		{
			if (_listeners.TryGetValue(typeof(T), out List<Delegate> listeners))
			{
				listeners.Remove(listener);
			}
		}

		public static void TriggerEvent<T>(T newEvent)
		{
			if (_listeners.TryGetValue(typeof(T), out List<Delegate> listeners))
			{
				foreach (Action<T> listener in listeners.ToArray())
				{
					listener(newEvent);
				}
			}
		}
	}
}
