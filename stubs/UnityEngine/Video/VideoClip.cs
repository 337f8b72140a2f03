// Stand-in for the game engine: a video asset; only its length matters here.
namespace UnityEngine.Video
{
	public class VideoClip : Object
	{
		/// <summary>
		/// In seconds.
		/// </summary>
		public double length { get; set; }
	}
}
