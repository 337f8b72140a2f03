// Stand-in for the game engine: a loaded scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}
}
