// Stand-in for the game engine: a video player; nothing is shown, its clip's time runs.
namespace UnityEngine.Video
{
	/// <summary>
	/// Plays its clip from the start and raises loopPointReached once the clip's length has run.
	/// </summary>
	public class VideoPlayer : MonoBehaviour
	{
		public delegate void EventHandler(VideoPlayer source);

		public VideoClip clip;
		private double _time;
		private bool _ended;

		public event EventHandler loopPointReached;

		void Update()
		{
			_time += Time.deltaTime;
			if (!_ended && clip != null && _time >= clip.length)
			{
				_ended = true;
				loopPointReached?.Invoke(this);
			}
		}
	}
}
