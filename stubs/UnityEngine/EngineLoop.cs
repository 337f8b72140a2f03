// Stand-in for the game engine: the player's frame loop and message dispatch, which the engine's own
// player runs; this is not an engine API, the start program and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>
	/// Runs frames at a fixed step and sends the engine's messages to components by name.
	/// </summary>
	public static class EngineLoop
	{
		public const float Step = 1f / 60f;
		private static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();

		internal static int FrameCount { get; private set; }

		/// <summary>
		/// One frame: time advances, then Start, due delayed calls and coroutines, and Update run on
		/// every component of an active object.
		/// </summary>
		public static void RunFrame()
		{
			FrameCount++;
			Time.deltaTime = Step * Time.timeScale;
			Time._time += Time.deltaTime;
			List<Component> live = GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g._components).ToList();
			foreach (Component component in live.Where(Alive))
			{
				if (!component._started)
				{
					component._started = true;
					Send(component, "Start");
				}
			}
			foreach (MonoBehaviour script in live.OfType<MonoBehaviour>().Where(Alive))
			{
				script.RunDue();
			}
			foreach (Component component in live.Where(Alive))
			{
				Send(component, "Update");
			}
		}

		static bool Alive(Component component)
		{
			return !component._destroyed && component.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Destroys every object and sets time back to zero, for a fresh start.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in GameObject.All.ToList())
			{
				Object.Destroy(gameObject);
			}
			Time._time = 0;
			Time.timeScale = 1f;
			FrameCount = 0;
		}

		/// <summary>
		/// Calls the named method, public or not, declared on the component's class or nearest base.
		/// </summary>
		internal static void Send(Component component, string methodName, params object[] args)
		{
			Type type = component.GetType();
			if (!_methods.TryGetValue((type, methodName), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
				}
				_methods[(type, methodName)] = method;
			}
			try
			{
				method?.Invoke(component, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
