// Stand-in for the infinite-runner framework's recycling of level objects that have scrolled out of bounds.
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// Switches its object off once the object lies behind Bound on x, checked each frame, so that
	/// its spawner can reuse it.
	/// </summary>
	public class OutOfBoundsRecycle : MonoBehaviour
	{
		/// the x behind which the object is switched off
		public float Bound = -30f;

		protected virtual void Update()
		{
			if (transform.position.x < Bound)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
