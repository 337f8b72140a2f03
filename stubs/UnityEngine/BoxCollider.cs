// Stand-in for the game engine: a box-shaped collider centred on its object.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Bounds bounds
		{
			get { return new Bounds(transform.position); }
		}
	}
}
