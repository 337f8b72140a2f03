/*
 * Each time the zone is enabled it clears all six signs, then picks one organ type from the half
 * allowed by the current organ set and shows only that sign. GiftDropItem compares its own type
 * against inventoryType when it enters the zone.
 */
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.Rendering;
using DG.Tweening;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class DropZone : MonoBehaviour
	{
		public InventoryType inventoryType;
		public GameObject signLungs;
		public GameObject signHeart;
		public GameObject signKidneys;
		public GameObject signIntestines;
		public GameObject signLiver;
		public GameObject signPancreas;

		private void OnEnable()
		{
			// first thing, refresh our signs
			RefreshSigns();

			// Random.Range with ints excludes the upper bound, so set 1 draws 0 to 2 (Lungs,
			// Heart, Pancreas) and set 2 draws 3 to 5 (Intestines, Liver, Kidneys).
			int random = 0;

			if (Singleton<GameManagerLL>.Instance.CurrentOrganSet == 1)
			{
				random = Random.Range(0, 3);
			}

			if (Singleton<GameManagerLL>.Instance.CurrentOrganSet == 2)
			{
				random = Random.Range(3, 6);
			}

			// Any other set value leaves random at 0, which gives Lungs.
			switch (random)
			{
				case 0:
					inventoryType = InventoryType.Lungs;
					signLungs.SetActive(true);
					break;
				case 1:
					inventoryType = InventoryType.Heart;
					signHeart.SetActive(true);
					break;
				case 2:
					inventoryType = InventoryType.Pancreas;
					signPancreas.SetActive(true);
					break;
				case 3:
					inventoryType = InventoryType.Intestines;
					signIntestines.SetActive(true);
					break;
				case 4:
					inventoryType = InventoryType.Liver;
					signLiver.SetActive(true);
					break;
				case 5:
					inventoryType = InventoryType.Kidneys;
					signKidneys.SetActive(true);
					break;
			}
		}

		// Use this for initialization
		void Start()
		{
		}

		// Update is called once per frame
		void Update()
		{
		}

		/// <summary>
		/// Called before choosing so that a sign left on from an earlier enable does not stay
		/// visible beside the new one.
		/// </summary>
		public void RefreshSigns()
		{
			signLungs.SetActive(false);
			signHeart.SetActive(false);
			signKidneys.SetActive(false);
			signIntestines.SetActive(false);
			signLiver.SetActive(false);
			signPancreas.SetActive(false);
		}



	}
}
