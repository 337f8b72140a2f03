/*
 * Static values shared through the class itself rather than through a scene object: GameManagerLL
 * reads the selected character and the mute flag when it starts, and CharacterPortraits reads the
 * selected character.
 */
using UnityEngine;
using TMPro;
using MoreMountains.Tools;
using MoreMountains.InfiniteRunnerEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class DataManager
	{
		public static Character selectedCharacter = new Character();

		public static bool isFirstTimePlaying = false;
		public static bool isAudioMuted = false;
		public static int totalDiamonds = 0;
		public static float highScore = 0.0f;

		//thresholds
		public static int thresholdHeli = 0;
		public static int thresholdCargoPlane = 50;
		public static int thresholdPegasus = 150;
		public static int thresholdCropDuster = 300;
		public static int thresholdFighterJet = 600;
		public static int thresholdHotAirBalloon = 1000;
		public static int thresholdBlimp = 1600;
		public static int thresholdStealthBomber = 3000;
		public static int thresholdUFO = 5000;

		// Use this for initialization
		void Start()
		{

		}

		// Update is called once per frame
		void Update()
		{

		}
	}	
}
