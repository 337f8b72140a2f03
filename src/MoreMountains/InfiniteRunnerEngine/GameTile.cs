/*
 * When a tile is enabled again, every Diamond and InventoryItem beneath it is reactivated,
 * inactive ones included, so items taken on an earlier pass reappear.
 */
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class GameTile : MonoBehaviour
	{
		// Use this for initialization
		void Start()
		{

		}

		// Update is called once per frame
		void Update()
		{

		}

		private void OnEnable()
		{
			var diamonds = gameObject.GetComponentsInChildren<Diamond>(true);

			foreach (Diamond diam in diamonds)
			{
				diam.gameObject.SetActive(true);
			}

			var organs = gameObject.GetComponentsInChildren<InventoryItem>(true);

			foreach (InventoryItem org in organs)
			{
				org.gameObject.SetActive(true);
			}

		}
	}
}
