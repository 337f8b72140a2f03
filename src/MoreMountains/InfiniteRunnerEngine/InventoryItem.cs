/*
 * A pickup that becomes a random organ each time it is enabled, drawn from GameManagerLL's current
 * organ set, and when picked adds itemsToAdd of that organ to the manager's matching inventory.
 */
using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// Add this class to an object that needs to be pickable by the player.
	/// </summary>
	public class InventoryItem : PickableObject
	{
		/// <summary>
		/// Chosen again in OnEnable, so a value set in the Inspector is replaced whenever the
		/// object is enabled.
		/// </summary>
		public InventoryType inventoryType;
		public int itemsToAdd = 1;
		
		// Create a random type o organ between all the organs on the current Organ Set
		public void OnEnable()
		{
			// Organ Set 1
			int random = 0;
			// Random.Range with ints excludes the upper bound. Set 1 gives 0 to 2 (Lungs, Heart,
			// Pancreas) and set 2 gives 3 to 5 (Intestines, Liver, Kidneys). Any other set leaves
			// 0, which makes the item Lungs.
			if (Singleton<GameManagerLL>.Instance.CurrentOrganSet == 1)
			{
				random = Random.Range(0, 3);
			}
			// Organ Set 2
			if (Singleton<GameManagerLL>.Instance.CurrentOrganSet == 2)
			{
				random = Random.Range(3, 6);
			}
			switch (random)
			{
				case 0:
					inventoryType = InventoryType.Lungs;
				break;				
				case 1:
					inventoryType = InventoryType.Heart;
				break;				
				case 2:
					inventoryType = InventoryType.Pancreas;
				break;				
				case 3:
					inventoryType = InventoryType.Intestines;
				break;				
				case 4:
					inventoryType = InventoryType.Liver;
				break;				
				case 5:
					inventoryType = InventoryType.Kidneys;
				break;
			}
			Debug.Log("Inventory item type: " + inventoryType);
		}
		
		protected override void ObjectPicked()
		{
			// Each organ type goes to its own add method, with true as the second argument.
			switch (inventoryType)
			{
				case InventoryType.Lungs:
					Singleton<GameManagerLL>.Instance.AddInventoryLungs(itemsToAdd, true);
				break;
				
				case InventoryType.Heart:
					Singleton<GameManagerLL>.Instance.AddInventoryHeart(itemsToAdd, true);
				break;
				
				case InventoryType.Kidneys:
					Singleton<GameManagerLL>.Instance.AddInventoryKidneys(itemsToAdd, true);
				break;
				
				case InventoryType.Intestines:
					Singleton<GameManagerLL>.Instance.AddInventoryIntestines(itemsToAdd, true);
				break;
				
				case InventoryType.Liver:
					Singleton<GameManagerLL>.Instance.AddInventoryLiver(itemsToAdd, true);
				break;
				
				case InventoryType.Pancreas:
					Singleton<GameManagerLL>.Instance.AddInventoryPancreas(itemsToAdd, true);
				break;
			}
		}
	}
}
