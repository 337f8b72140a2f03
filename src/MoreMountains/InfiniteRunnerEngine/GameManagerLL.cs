/*
 * Holds the run's counters for diamonds, lives saved, hours flown, the six organ inventories and
 * gifts collected, plus the organ set for the run. Awake takes the character chosen in
 * DataManager, and Start picks the organ set, applies the mute setting and hands out the starting
 * organs. Each Add method raises one counter and then asks GuiGameLL to redraw the matching
 * display. DropZone reads CurrentOrganSet, GiftDropItem reads selectedInventoryType, and
 * GameManagerOverride feeds and resets the hours flown.
 */
using System.Collections.Generic;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.Rendering;
using DG.Tweening;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class GameManagerLL : Singleton<GameManagerLL>
	{
		//Selection
		public CharacterType currentCharacterType;
		public InventoryType selectedInventoryType;

		public Camera mainCamera;
		public Camera uiCamera;

		//Audio 
		public AudioSource bgMusic;

		//Characters
		public List<GameObject> characters;		
	    
		// Query Properties
		public int Diamonds { get; protected set; }
		public int LivesSaved { get; protected set; }		
		public float HoursFlown { get; protected set; }
		public int InventoryLungs { get; protected set; }
		public int InventoryHeart { get; protected set; }
		public int InventoryKidneys { get; protected set; }
		public int InventoryIntestines { get; protected set; }
		public int InventoryLiver { get; protected set; }
		public int InventoryPancreas { get; protected set; }
		/// <summary>
		/// Counts organs added with countTowardsMissions left true, so the starting organs are
		/// excluded.
		/// </summary>
		public int GiftsCollected { get; protected set; }
		/// <summary>
		/// This is 1 or 2 once Start has run, and 0 before that.
		/// </summary>
		public int CurrentOrganSet { get; protected set; }

		/// <summary>
		/// Number of each organ given at start; it is replaced by 10 when GuiGameLL reports the
		/// tutorial is active.
		/// </summary>
		public int startingOrgans = 1;


		protected override void Awake()
		{
			base.Awake();
			currentCharacterType = DataManager.selectedCharacter.characterType;
			Debug.Log("Currently selected character: " + currentCharacterType);
		}

		// Use this for initialization
		void Start()
		{
			//Organ Sets
			CurrentOrganSet = Random.Range(1, 3);

			// Random.Range(1, 3) excludes 3, so the set is 1 or 2 and exactly one of these two
			// branches runs.
			if (CurrentOrganSet == 1)
			{
				Debug.Log("Organ Set: " + CurrentOrganSet);
				Singleton<GuiGameLL>.Instance.ShowSetOne();
			}

			if (CurrentOrganSet == 2)
			{
				Debug.Log("Organ Set: " + CurrentOrganSet);
				Singleton<GuiGameLL>.Instance.ShowSetTwo();
			}

			//Audio
			if (DataManager.isAudioMuted)
			{
				bgMusic.Stop();
			}
			else
			{
				bgMusic.Play();
			}

			// The tutorial check comes before the six Add calls so that its value of 10 is the
			// amount they hand out.
			if (Singleton<GuiGameLL>.Instance.tutorialIsActive)
			{
				startingOrgans = 10;
			}

			// Passing false keeps these starting organs out of GiftsCollected; each call still
			// refreshes its GUI counter.
			AddInventoryLungs(startingOrgans, false);
			AddInventoryHeart(startingOrgans, false);
			AddInventoryKidneys(startingOrgans, false);
			AddInventoryIntestines(startingOrgans, false);
			AddInventoryLiver(startingOrgans, false);
			AddInventoryPancreas(startingOrgans, false);
		}

		/// The game has been reset, let's reset our counters
		public void ResetGame()
		{
			// Only the hours counter is cleared; diamonds, lives saved and inventories keep their
			// values.
			HoursFlown = 0;
		}

		// Update is called once per frame
		void Update()
		{

		}

		public void AddDiamonds(int diamondsToAdd)
		{
			Diamonds += diamondsToAdd;

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshDiamonds();
			}
		}

		public void AddLivesSaved(int numToAdd)
		{
			LivesSaved += numToAdd;

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshLivesSaved();
			}
		}

		/// <summary>
		/// All six AddInventory methods follow one pattern: add numToAdd, add it to GiftsCollected
		/// as well unless countTowardsMissions is false, then refresh that organ's display. For
		/// example, AddInventoryLungs(3) starting from 1 leaves 4 lungs and adds 3 gifts.
		/// </summary>
		public void AddInventoryLungs(int numToAdd, bool countTowardsMissions = true)
		{
			InventoryLungs += numToAdd;

			if (countTowardsMissions)
			{
				GiftsCollected += numToAdd;
			}

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshInventoryLungs();
			}
		}

		public void AddInventoryHeart(int numToAdd, bool countTowardsMissions = true)
		{
			InventoryHeart += numToAdd;

			if (countTowardsMissions)
			{
				GiftsCollected += numToAdd;
			}

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshInventoryHeart();
			}
		}

		public void AddInventoryKidneys(int numToAdd, bool countTowardsMissions = true)
		{
			InventoryKidneys += numToAdd;

			if (countTowardsMissions)
			{
				GiftsCollected += numToAdd;
			}

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshInventoryKidneys();
			}
		}

		public void AddInventoryIntestines(int numToAdd, bool countTowardsMissions = true)
		{
			InventoryIntestines += numToAdd;

			if (countTowardsMissions)
			{
				GiftsCollected += numToAdd;
			}

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshInventoryIntestines();
			}
		}

		public void AddInventoryLiver(int numToAdd, bool countTowardsMissions = true)
		{
			InventoryLiver += numToAdd;

			if (countTowardsMissions)
			{
				GiftsCollected += numToAdd;
			}

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshInventoryLiver();
			}
		}

		public void AddInventoryPancreas(int numToAdd, bool countTowardsMissions = true)
		{
			InventoryPancreas += numToAdd;

			if (countTowardsMissions)
			{
				GiftsCollected += numToAdd;
			}

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshInventoryPancreas();
			}
		}

		/// <summary>
		/// Called on every score tick by GameManagerOverride, with the same amount that goes to the
		/// score.
		/// </summary>
		public void AddHours(float numToAdd)
		{
			HoursFlown += numToAdd;

			if (Singleton<GuiGameLL>.Instance != null)
			{
				Singleton<GuiGameLL>.Instance.RefreshHours();
			}
		}
	}
}
