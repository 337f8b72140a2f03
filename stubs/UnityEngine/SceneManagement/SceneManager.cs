// Stand-in for the game engine: scene loading. Scene files are not here: whoever handles
// sceneLoaded builds the scene.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		private static Scene _activeScene;

		public static event Action<Scene> sceneLoaded;

		public static Scene GetActiveScene()
		{
			return _activeScene;
		}

		/// <summary>
		/// Destroys every root object that is neither kept by DontDestroyOnLoad nor unsaved, makes the
		/// scene active and raises sceneLoaded.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			foreach (GameObject root in GameObject.All.Where(g => g.transform.parent == null).ToList())
			{
				if (!root._keptOnLoad && (root.hideFlags & HideFlags.DontSave) == 0)
				{
					Object.Destroy(root);
				}
			}
			_activeScene = new Scene { name = sceneName };
			sceneLoaded?.Invoke(_activeScene);
		}
	}
}
