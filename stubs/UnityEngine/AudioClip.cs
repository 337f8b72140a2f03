// Stand-in for the game engine: a sound asset; only its length matters here.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		/// <summary>
		/// In seconds.
		/// </summary>
		public float length { get; set; }
	}
}
