// Stand-in for the game engine: frame time, advanced by EngineLoop.
namespace UnityEngine
{
	public static class Time
	{
		internal static double _time;

		/// <summary>
		/// Scaled seconds since the start.
		/// </summary>
		public static float time
		{
			get { return (float)_time; }
		}

		/// <summary>
		/// The last frame's step times the time scale.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;
	}
}
