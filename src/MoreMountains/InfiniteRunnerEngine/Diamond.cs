/*
 * On pickup, adds PointsToAdd to the GameManager score and DiamondsToAdd to the GameManagerLL
 * count, which also refreshes the diamond display.
 */
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class Diamond : PickableObject
	{
		public int PointsToAdd = 10;
		public int DiamondsToAdd = 1;

		protected override void ObjectPicked ()
		{
			Singleton<GameManager>.Instance.AddPoints (PointsToAdd);
			Singleton<GameManagerLL>.Instance.AddDiamonds(DiamondsToAdd);
		}
	}

}
