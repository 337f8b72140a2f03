// Stand-in for the game engine: a box in space; only its centre is kept.
namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center;

		public Bounds(Vector3 center)
		{
			this.center = center;
		}
	}
}
