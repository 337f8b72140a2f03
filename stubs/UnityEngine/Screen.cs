// Stand-in for the game engine: the screen, a phone's in portrait with no notch.
namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// The whole screen: this screen has no inset.
		/// </summary>
		public static Rect safeArea
		{
			get { return new Rect(0, 0, 1080, 1920); }
		}
	}
}
