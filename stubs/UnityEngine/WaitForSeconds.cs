// Stand-in for the game engine: a coroutine's wait on scaled time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float _seconds;

		public WaitForSeconds(float seconds)
		{
			_seconds = seconds;
		}
	}
}
