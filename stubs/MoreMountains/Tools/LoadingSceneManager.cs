// Stand-in for the framework's LoadingSceneManager: loads a scene (no loading screen here).
using UnityEngine.SceneManagement;

namespace MoreMountains.Tools
{
	public static class LoadingSceneManager
	{
		public static void LoadScene(string sceneToLoad)
		{
			SceneManager.LoadScene(sceneToLoad);
		}
	}
}
