// Stand-in for the infinite-runner framework's DistanceSpawner: places objects as the level scrolls.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// While Spawning, checks every frame whether to spawn; spawned objects that are inactive again
	/// are reused.
	/// </summary>
	public class DistanceSpawner : MonoBehaviour
	{
		public bool Spawning = true;
		public bool OnlySpawnWhileGameInProgress = true;
		/// the prefabs to spawn, one picked at random each time
		public List<GameObject> Prefabs;
		/// the smallest and largest gap between two spawned objects
		public float MinimumGap = 10f;
		public float MaximumGap = 20f;

		protected Transform _lastSpawnedTransform;
		protected float _nextSpawnDistance;
		protected List<GameObject> _spawned = new List<GameObject>();

		protected virtual void Update()
		{
			if (Spawning)
			{
				CheckSpawn();
			}
		}

		protected virtual void CheckSpawn()
		{
		}

		/// <summary>
		/// Reuses an inactive spawned object, or instantiates a prefab, at the position.
		/// </summary>
		protected virtual void DistanceSpawn(Vector3 spawnPosition)
		{
			GameObject spawned = _spawned.FirstOrDefault(g => g != null && !g.activeSelf);
			if (spawned == null)
			{
				spawned = Instantiate(Prefabs[Random.Range(0, Prefabs.Count)], spawnPosition, Quaternion.identity);
				_spawned.Add(spawned);
			}
			spawned.transform.position = spawnPosition;
			spawned.SetActive(true);
			_lastSpawnedTransform = spawned.transform;
			_nextSpawnDistance = Random.Range(MinimumGap, MaximumGap);
		}
	}
}
