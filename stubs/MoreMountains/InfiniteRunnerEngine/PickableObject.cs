// Stand-in for the infinite-runner framework's PickableObject: a pickup that a character takes.
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// When a playable character touches it, it is picked and its object is deactivated.
	/// </summary>
	public class PickableObject : MonoBehaviour
	{
		protected virtual void OnTriggerEnter(Collider collider)
		{
			if (collider.GetComponent<PlayableCharacter>() == null)
			{
				return;
			}
			ObjectPicked();
			gameObject.SetActive(false);
		}

		protected virtual void ObjectPicked()
		{
		}
	}
}
