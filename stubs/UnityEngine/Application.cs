// Stand-in for the game engine: the running application (there is no editor and no browser here).
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isPlaying
		{
			get { return true; }
		}

		/// <summary>
		/// Prints the address that a browser would open.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}
	}
}
