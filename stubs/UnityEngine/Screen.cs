// Stand-in for the game engine: the screen, a phone's in portrait with no notch.
namespace UnityEngine
{
	public static class Screen
	{
		private static Rect _safeArea = new Rect(0, 0, 1080, 1920);

		public static int height
		{
			get { return 1920; }
		}

		/// <summary>
		/// The part of the screen clear of insets, from its bottom left: the whole screen here.
		/// </summary>
		public static Rect safeArea
		{
			get { return _safeArea; }
		}
	}
}
