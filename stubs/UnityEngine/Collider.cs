// Stand-in for the game engine: a physics shape; physics is not simulated, contacts are sent by hand.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
