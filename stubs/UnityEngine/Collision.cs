// Stand-in for the game engine: what a solid contact hit.
namespace UnityEngine
{
	public class Collision
	{
		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; private set; }
	}
}
