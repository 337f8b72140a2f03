/*
 * Moves a player character sideways between numbered lanes using DOTween position and tilt tweens.
 * On the down action it spends one item from the inventory and spawns it as a gift. Each input is
 * gated by the step of an active tutorial. _currentLane is 1-based and changes as soon as a move
 * starts, while _isMoving is set only by the MoveTo coroutine. Awake must run before any input, so
 * that the starting lane and the resting rotation are known.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using DG.Tweening;

namespace MoreMountains.InfiniteRunnerEngine
{	
	/// <summary>
	/// This class handles the lane flyer's move between lanes.
	/// </summary>
	public class LaneFlyerZ : PlayableCharacter
	{
		/// <summary>
		/// Spawned at the box collider's centre when Die runs; left null, no effect is spawned.
		/// </summary>
		public GameObject Explosion;
		
		public GameObject giftToDrop;
		/// <summary>
		/// Its position is where gifts spawn and where both gift sounds play, so DownStart needs it
		/// even when the inventory is empty.
		/// </summary>
		public GameObject giftSpawnLocation;
		
		[Header("Sounds")]
		public AudioClip soundGiftDropped;
		public AudioClip soundGiftsEmpty;

		/// <summary>
		/// Lane 1 sits at x = -LaneWidth, the centre lane at x = 0 and the last lane at x =
		/// +LaneWidth, so the defaults give -3, 0 and 3.
		/// </summary>
		[Space(10)]
		[Header("Lanes")]
		public float LaneWidth = 3f;
		public int NumberOfLanes = 3;

		protected int _currentLane;
		/// <summary>
		/// True only while MoveTo runs; the DOTween moves in LeftStart and RightStart do not set
		/// it.
		/// </summary>
		protected bool _isMoving;

		/// <summary>
		/// Scales only the tilt, which lasts ChangingLaneSpeed * 0.5 seconds (0.5 s by default);
		/// the sideways move is fixed at 0.5 s.
		/// </summary>
		public float ChangingLaneSpeed = 1f;
		public float TiltSpeed = 0.15f;
		public float TiltDegrees = 20f;
		private float destinationX;
		/// <summary>
		/// Captured in Awake; every tilt is an offset from it, and ResetTilt returns to it.
		/// </summary>
		private Vector3 originRotation;

		protected override void Awake()
		{
			Initialize();
			
			// Picks the middle lane: with 3 lanes, 3 / 2 = 1 and the odd case adds one, giving
			// lane 2; with 4 lanes it stays 2.
			_currentLane = NumberOfLanes / (2);
			// if there is an odd number of lanes, we add one
			if (NumberOfLanes % 2 == 1)  { _currentLane++;  };

			originRotation = transform.rotation.eulerAngles;
		}
		
		/// <summary>
		/// Replaces the base Update with only the animator refresh and the death check.
		/// </summary>
		protected override void Update()
		{
			UpdateAnimator();
			CheckDeathConditions();
		}
		
		/// <summary>
		/// When the lane flyer presses the main action, we advance the tutorial
		/// </summary>
		public override void MainActionStart()
		{
			Debug.Log("Pressed main action");
			if (Singleton<GuiGameLL>.Instance.tutorialIsActive)
			{
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 3)
				{
					Singleton<GuiGameLL>.Instance.HideTutorialInteractive();
				}
			}
		}
		
		/// <summary>
		/// When the lane flyer presses left, we change lanes
		/// </summary>
		public override void LeftStart()
		{
			Debug.Log("Pressed left");
			if (Singleton<GuiGameLL>.Instance.tutorialIsActive)
			{
				// Step 1 is dismissed and the move goes on; the step is read again after the hide
				// call, so the move runs only if it is not then 2, 3 or 4.
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 1)
				{
					Singleton<GuiGameLL>.Instance.HideTutorialInteractive();
				}
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 2) return;
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 3) return;
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 4) return;
			}

			// Lane 1 is the left edge, so nothing moves from there.
			if (_currentLane <= 1) { return; }
			if (_isMoving) { return; }

			// With three lanes, lane 2 goes to x = -LaneWidth and lane 3 goes to the centre, x =
			// 0.
			if (_currentLane == 2)
			{
				destinationX = -LaneWidth;
			}
			
			if (_currentLane == 3)
			{
				destinationX = 0;
			}
			
			transform.DOMoveX(destinationX, .5f);
			// Vector3.left * -TiltDegrees is (20, 0, 0) by default, added to the resting X angle;
			// ResetTilt runs once this tween completes.
			transform.DORotate(originRotation + Vector3.left * (-TiltDegrees), ChangingLaneSpeed * 0.5f)
				.OnComplete(() => ResetTilt());
			// The lane changes at once, before the 0.5 s tween ends, so a quick second press moves
			// on from the new lane.
			_currentLane--;
		}

		/// <summary>
		/// When the lane flyer presses right, we change lanes
		/// </summary>
		public override void RightStart()
		{
			Debug.Log("Pressed right");
			if (Singleton<GuiGameLL>.Instance.tutorialIsActive)
			{
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 1)
				{
					Singleton<GuiGameLL>.Instance.HideTutorialInteractive();
				}
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 2) return;
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 3) return;
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 4) return;
			}
			if (_currentLane == NumberOfLanes) { return; }
			if (_isMoving) { return; }

			// With three lanes, lane 2 goes to x = +LaneWidth and lane 1 goes to x = 0.
			if (_currentLane == 2)
			{
				destinationX = LaneWidth;
			}
			else if (_currentLane == 1)
			{
				destinationX = 0;
			}
			
			transform.DOMoveX(destinationX, .5f);
			// Same tilt as the left move with the opposite sign: (-20, 0, 0) by default.
			transform.DORotate(originRotation + Vector3.left * (TiltDegrees), ChangingLaneSpeed * 0.5f)
				.OnComplete(() => ResetTilt());
			_currentLane++;
		}

		public void ResetTilt()
		{
			transform.DORotate(originRotation, TiltSpeed);
		}

		/// <summary>
		/// In the tutorial, steps 1 and 3 block the drop, while steps 2 and 4 are dismissed and let
		/// it go on.
		/// </summary>
		public override void DownStart()
		{
			Debug.Log("pressed down");
			Debug.Log("tutorial step: " + Singleton<GuiGameLL>.Instance.tutorialInteractiveStep);
			if (Singleton<GuiGameLL>.Instance.tutorialIsActive)
			{
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 1) return;
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 2)
				{
					Singleton<GuiGameLL>.Instance.HideTutorialInteractive();
				}
				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 3) return;

				if (Singleton<GuiGameLL>.Instance.tutorialInteractiveStep == 4)
				{
					Debug.Log("uhh hello");
					Singleton<GuiGameLL>.Instance.HideTutorialInteractive();
				}
			}
			
			// Set only when the selected type still has a unit; a type with no case falls to
			// default and counts as empty.
			bool droppedItem = false;

			switch (Singleton<GameManagerLL>.Instance.selectedInventoryType)
			{
				case InventoryType.Lungs:
					if (Singleton<GameManagerLL>.Instance.InventoryLungs > 0)
					{
						droppedItem = true;
						Singleton<GameManagerLL>.Instance.AddInventoryLungs(-1, true);
					}
					break;

				case InventoryType.Heart:
					if (Singleton<GameManagerLL>.Instance.InventoryHeart > 0)
					{
						droppedItem = true;
						Singleton<GameManagerLL>.Instance.AddInventoryHeart(-1, true);
					}
					break;
				
				case InventoryType.Kidneys:
					if (Singleton<GameManagerLL>.Instance.InventoryKidneys > 0)
					{
						droppedItem = true;
						Singleton<GameManagerLL>.Instance.AddInventoryKidneys(-1, true);
					}
					break;
				
				case InventoryType.Intestines:
					if (Singleton<GameManagerLL>.Instance.InventoryIntestines > 0)
					{
						droppedItem = true;
						Singleton<GameManagerLL>.Instance.AddInventoryIntestines(-1, true);
					}
					break;
				
				case InventoryType.Liver:
					if (Singleton<GameManagerLL>.Instance.InventoryLiver > 0)
					{
						droppedItem = true;
						Singleton<GameManagerLL>.Instance.AddInventoryLiver(-1, true);
					}
					break;
				
				case InventoryType.Pancreas:
					if (Singleton<GameManagerLL>.Instance.InventoryPancreas > 0)
					{
						droppedItem = true;
						Singleton<GameManagerLL>.Instance.AddInventoryPancreas(-1, true);
					}
					break;
				
				default:
					break;
			}

			// A gift is spawned only after its count was reduced; an empty inventory still plays a
			// sound at the spawn point.
			if (droppedItem)
			{
				Instantiate(giftToDrop, giftSpawnLocation.transform.position, Quaternion.identity);
				PersistentSingleton<SoundManager>.Instance.PlaySound (soundGiftDropped, giftSpawnLocation.transform.position);
			}
			else
			{
				Debug.Log("Inventory item empty");
				PersistentSingleton<SoundManager>.Instance.PlaySound (soundGiftsEmpty, giftSpawnLocation.transform.position);
			}
		}
		
		/// <summary>
		/// A coroutine that handles moving the lane flyer from one lane to another
		/// </summary>
		/// <param name="destination">Destination.</param>
		/// <param name="movementDuration">Movement duration.</param>
		protected IEnumerator MoveTo(Vector3 destination, float movementDuration ) 
		{
			// we initialize the counter and get the current transform's position
			float elapsedTime = 0f;
			Vector3 initialPosition = transform.position;

			// we store that we're moving
			_isMoving = true;

			// we move to destination
			float sqrRemainingDistance = (transform.position - destination).sqrMagnitude;		
			// Vector3.Lerp clamps t to 1, so once elapsedTime reaches movementDuration the
			// position equals destination exactly and the loop ends; 0.5 s at 60 fps is about 30
			// frames.
			while ( sqrRemainingDistance > float.Epsilon )
			{
				elapsedTime += Time.deltaTime;
				transform.position = Vector3.Lerp(initialPosition , destination, elapsedTime / movementDuration);
				sqrRemainingDistance = (transform.position - destination).sqrMagnitude;
				yield return null;	
			}
			// Cleared only on arrival, so lane input stays blocked for the whole movement.
			_isMoving = false;
		}

		public override void Die()
		{
			if (Explosion != null)
			{
				GameObject explosion = Instantiate (Explosion);
				// Placed at the centre of the BoxCollider bounds rather than at the transform
				// pivot.
				explosion.transform.position =  transform.GetComponent<BoxCollider>().bounds.center;
			}
			Destroy (this.gameObject);
		}
	}
}
