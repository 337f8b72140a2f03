// Stand-in for the game engine: a camera; nothing is rendered here.
namespace UnityEngine
{
	public class Camera : Component
	{
	}
}
