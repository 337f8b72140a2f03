using MoreMountains.Tools;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{	
	/// <summary>
	/// A distance spawner can be placed in your world, going in a infinite direction (up, left, whatever), and will 
	/// attempt at spawning objects regularly, as long as it's alive.
	/// </summary>
	public class DistanceSpawnerLL : DistanceSpawner
	{	
		protected override void CheckSpawn()
		{
			if (OnlySpawnWhileGameInProgress && (Singleton<GameManager>.Instance.Status!=GameManager.GameStatus.GameInProgress))
			{
				// Clearing the reference makes the first check after play resumes spawn straight
				// away.
				_lastSpawnedTransform=null;
				return;
			}

			if ((_lastSpawnedTransform==null) || (!_lastSpawnedTransform.gameObject.activeInHierarchy))
			{							
				// With both bounds at zero, the random offset is always zero.
				DistanceSpawn(transform.position + MMMaths.RandomVector3(Vector3.zero,Vector3.zero));
				return;
			}

			// The next spawn waits until the last object lies more than _nextSpawnDistance behind
			// the spawner along its local x axis.
			if (transform.InverseTransformPoint(_lastSpawnedTransform.position).x<-_nextSpawnDistance)
			{								
				Vector3 distanceSpawnPosition=this.transform.position;
				DistanceSpawn(distanceSpawnPosition);
			}
		}
	}
}
