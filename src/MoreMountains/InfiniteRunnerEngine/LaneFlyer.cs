using UnityEngine;
using System.Collections;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// This class handles lane shifting for CharacterLaneFlyer, and shouldn't be used elsewhere.
	/// </summary>
	public class LaneFlyer : PlayableCharacter 
	{
		[Space(10)]
		[Header("Lanes")]
		/// the width of a lane
		public float LaneWidth=3f;
		/// the number of lanes 
		public int NumberOfLanes=3;
		/// the speed at which the character will move on the lane axis
		public float ChangingLaneSpeed=1f;
		public GameObject Explosion;
		
		protected int _currentLane;
		protected bool _isMoving;

		/// <summary>
		/// Initialize all values
		/// </summary>
		protected override void Awake()
		{
			Initialize ();
			// Lanes are numbered from 1. With 3 lanes, 3/2 = 1 plus 1 for odd gives lane 2, the
			// middle. With 4 lanes it stays at 2, left of centre.
			_currentLane=NumberOfLanes/2;
			if (NumberOfLanes%2==1) {_currentLane++;}
		}
		
		/// <summary>
		/// On Update, we update our animation state
		/// </summary>
		protected override void Update()
		{
			// Replaces the base Update entirely, so only the animator and death checks run each
			// frame.
			UpdateAnimator ();
			CheckDeathConditions();
			return;
		}

		/// <summary>
		/// When left input is pressed, we move to the lane on the left
		/// </summary>
		public override void LeftStart()
		{
			// Lane 1 is the leftmost. Moving left goes toward +Z by LaneWidth and moving right
			// goes toward -Z.
			if (_currentLane<=1)
			{
				return;
			}
			// Input is ignored during a shift, so a move never starts from between lanes.
			if (_isMoving)
			{
				return;		
			}
			StartCoroutine(MoveTo(transform.position+Vector3.forward*LaneWidth,ChangingLaneSpeed));
			// StartCoroutine runs MoveTo up to its first yield, so _isMoving is already true here.
			_currentLane--;
		}

		/// <summary>
		/// When the right button is pressed, we move to the lane on the right
		/// </summary>
		public override void RightStart()
		{
			if (_currentLane==NumberOfLanes)
			{
				return;
			}
			if (_isMoving)
			{
				return;		
			}
			StartCoroutine(MoveTo(transform.position-Vector3.forward*LaneWidth,ChangingLaneSpeed));
			_currentLane++;		
		}

		/// <summary>
		/// Moves the player to the specified destination at the specified speed.
		/// </summary>
		/// <param name="destination">Destination.</param>
		/// <param name="movementDuration">Movement duration.</param>
		protected IEnumerator MoveTo(Vector3 destination, float movementDuration)
		{
			float elapsedTime = 0f;
			Vector3 initialPosition = transform.position;
			_isMoving=true;

			// Lerp clamps t at 1, so the position ends on the destination, and the loop stops once
			// the time is up even where the position read back differs from it by rounding.
			// movementDuration is in seconds: with 1 at 60 fps, the move takes about 60 frames.
			float sqrRemainingDistance = (transform.position - destination).sqrMagnitude;
			while (sqrRemainingDistance > float.Epsilon && elapsedTime <= movementDuration)
			{
				elapsedTime += Time.deltaTime;
				transform.position = Vector3.Lerp (initialPosition, destination, elapsedTime / movementDuration);
				sqrRemainingDistance = (transform.position - destination).sqrMagnitude;
				yield return null;
			}
			_isMoving=false;
		}
		
		// When character dies
		public override void Die()
		{
			// Spawns the explosion at the centre of the BoxCollider, which must exist. The whole
			// character object is then destroyed.
			if (Explosion != null)
			{
				GameObject newEx = Instantiate(Explosion);
				newEx.transform.position = transform.GetComponent<BoxCollider>().bounds.center;
			}
			Destroy(this.gameObject);
		}
	}
}
