// Stand-in for the game engine: a sound player; nothing is heard, its state is kept.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
