// Stand-in for the infinite-runner framework's PlayableCharacter: a character that the input drives.
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// Receives the input calls, and dies once it has collided with something.
	/// </summary>
	public class PlayableCharacter : MonoBehaviour
	{
		protected Vector3 _initialPosition;
		protected bool _collided;

		protected virtual void Awake()
		{
			Initialize();
		}

		/// <summary>
		/// Nothing to prepare here: there is no animator or rigidbody.
		/// </summary>
		protected virtual void Initialize()
		{
		}

		protected virtual void Update()
		{
			UpdateAnimator();
			CheckDeathConditions();
		}

		/// <summary>
		/// There is no animator here.
		/// </summary>
		protected virtual void UpdateAnimator()
		{
		}

		public virtual void SetInitialPosition(Vector3 initialPosition)
		{
			_initialPosition = initialPosition;
		}

		public virtual void LeftStart()
		{
		}

		public virtual void RightStart()
		{
		}

		public virtual void MainActionStart()
		{
		}

		public virtual void DownStart()
		{
		}

		/// <summary>
		/// A collision since the last frame has the level manager kill the character.
		/// </summary>
		protected virtual void CheckDeathConditions()
		{
			if (_collided)
			{
				_collided = false;
				LevelManager.Instance.KillCharacter(this);
			}
		}

		protected virtual void OnCollisionEnter(Collision collision)
		{
			_collided = true;
		}

		public virtual void Die()
		{
			Destroy(gameObject);
		}
	}
}
