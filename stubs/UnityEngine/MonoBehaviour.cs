// Stand-in for the game engine: the base of scripts, with delayed calls and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// A script. Delayed calls and coroutines run on scaled time while its object is active.
	/// </summary>
	public class MonoBehaviour : Component
	{
		private readonly List<(string method, double due)> _invokes = new List<(string, double)>();
		private readonly List<(IEnumerator routine, double due, int frame)> _routines = new List<(IEnumerator, double, int)>();

		/// <summary>
		/// Calls the named method once, time seconds from now.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			_invokes.Add((methodName, Time._time + time));
		}

		/// <summary>
		/// Runs the routine to its first yield at once; yield return null resumes it the next frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
		}

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				double wait = routine.Current is WaitForSeconds delay ? delay._seconds : 0;
				_routines.Add((routine, Time._time + wait, EngineLoop.FrameCount));
			}
		}

		/// <summary>
		/// Runs the due delayed calls, then resumes the due coroutines.
		/// </summary>
		internal void RunDue()
		{
			foreach (var call in _invokes.Where(i => i.due <= Time._time).ToList())
			{
				_invokes.Remove(call);
				EngineLoop.Send(this, call.method);
			}
			foreach (var waiting in _routines.Where(r => r.due <= Time._time && r.frame < EngineLoop.FrameCount).ToList())
			{
				_routines.Remove(waiting);
				Resume(waiting.routine);
			}
		}
	}
}
