// Stand-in for the game engine: random numbers.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random _random = new System.Random();

		/// <summary>
		/// An int from min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return min < max ? _random.Next(min, max) : min;
		}

		/// <summary>
		/// A float from min to max, both included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)(_random.Next(int.MaxValue) / (double)(int.MaxValue - 1) * (max - min));
		}
	}
}
