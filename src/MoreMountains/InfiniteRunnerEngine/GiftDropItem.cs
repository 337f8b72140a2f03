/*
 * A dropped organ takes its type from GameManagerLL's selection at start. It is destroyed on its
 * first solid collision or on entering a trigger named DropZone, and it counts a life saved only
 * when the zone's type matches its own.
 */
using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class GiftDropItem : MonoBehaviour
	{

		public InventoryType inventoryType;

		public GameObject PickEffect;
		public AudioClip soundLifeSaved;
		public AudioClip soundWrongMatch;

		// Use this for initialization
		void Start()
		{
			inventoryType = Singleton<GameManagerLL>.Instance.selectedInventoryType;
		}

		// Update is called once per frame
		void Update()
		{

		}

		void OnCollisionEnter(Collision collision)
		{
			Debug.Log("Missed, hit: " + collision.gameObject.name);
			Destroy(gameObject);
		}

		void OnTriggerEnter(Collider other)
		{
			// The zone is matched by exact object name, so triggers with any other name are passed
			// through and the item lives on.
			if (other.gameObject.name == "DropZone")
			{
				Debug.Log("Drop Zone Hit");
				DropZone _targetDropZone = other.gameObject.GetComponent<DropZone>();

				if (_targetDropZone.inventoryType == inventoryType)
				{
					Debug.Log("Correct match");
					Singleton<GameManagerLL>.Instance.AddLivesSaved(1);
					Instantiate(PickEffect, transform.position, transform.rotation);
					PersistentSingleton<SoundManager>.Instance.PlaySound(soundLifeSaved, transform.position, false);
				}
				else
				{
					Debug.Log("Wrong match");
					PersistentSingleton<SoundManager>.Instance.PlaySound(soundWrongMatch, transform.position, false);
				}
				// The item is destroyed after either outcome, so each drop is judged only once.
				Destroy(gameObject);
			}
		}


	}
}
