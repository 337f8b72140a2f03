// Stand-in for the infinite-runner framework's GUIManager: the score display and the game-over screen.
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class GUIManager : Singleton<GUIManager>
	{
		public GameObject GameOverScreen;

		public virtual void SetGameOverScreen(bool state)
		{
			GameOverScreen.SetActive(state);
		}

		/// <summary>
		/// Shows the current points; this base has no display.
		/// </summary>
		public virtual void RefreshPoints()
		{
		}
	}
}
