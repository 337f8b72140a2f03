/*
 * Extends GameManager so that a reset also clears GameManagerLL's hours flown, and each score tick
 * adds the same amount to hours flown as to points.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class GameManagerOverride : GameManager
	{
		public override void Reset()
		{
			base.Reset();
			Singleton<GameManagerLL>.Instance.ResetGame();
		}

		protected override IEnumerator IncrementScore()
		{
			while (true)
			{				
				if ((Singleton<GameManager>.Instance.Status == GameStatus.GameInProgress) && (_pointsPerSecond!=0))
				{					
					// Every 0.01 s a hundredth of _pointsPerSecond is added, giving about
					// _pointsPerSecond per second while the game is in progress.
					AddPoints(_pointsPerSecond / 100);
					Singleton<GameManagerLL>.Instance.AddHours(_pointsPerSecond / 100);
				}
				yield return new WaitForSeconds(0.01f);
			}
		}
	}
}
