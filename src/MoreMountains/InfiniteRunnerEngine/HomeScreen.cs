/*
 * Drives the home menu's character carousel. Start reads the saved unlock flags, places every
 * character object off to the right at x 6 except the first, and shows that first one. The arrow
 * handlers step a wrapping index through characters, slide the new and old objects with DOTween,
 * and call RefreshScreen. RefreshScreen publishes the choice to DataManager.selectedCharacter,
 * updates the labels and cross-fades one of four colour themes. RefreshData loads the diamond
 * total and high score from PlayerPrefs, and the play button loads the game scene only when the
 * selected character is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using DG.Tweening;
using MoreMountains.Tools;
using TMPro;
using EasyMobile;

namespace MoreMountains.InfiniteRunnerEngine
{	
	public class HomeScreen : MonoBehaviour 
	{
		public AudioSource bgMusic;
		public Image bgPurple1;
		public Image bgPurple2;
		public Image bgBlue;
		public Image bgOrangeYellow;
		public Image borderHUD;
		public Image lockedIcon;
		public CanvasGroup diamondsNeeded;
		public TextMeshProUGUI diamondsNeededTMP;
		public RectTransform HUD;
		public List<CharacterType> characterTypes;
		/// <summary>
		/// Carousel order: each entry needs a Character component, and its position in this list is
		/// the index used by currentCharacter, the arrow handlers and the n/total label.
		/// </summary>
		public List<GameObject> characters;
		public TextMeshProUGUI highScoreTMP;
		public TextMeshProUGUI totalDiamondsTMP;
		public TextMeshProUGUI nameTMP;
		public TextMeshProUGUI countTMP;
		public TextMeshProUGUI numUnlockedTMP;
		public CanvasGroup buttonsPurpleGroup;
		public CanvasGroup buttonsPurple2Group;
		public CanvasGroup buttonsBlueGroup;
		public CanvasGroup buttonsOrangeYellowGroup;
		public GameObject DonateScreen;
		public GameObject MenuExpanded;
		public GameObject ButtonAudioOn;
		public GameObject ButtonAudioOff;
		public GameObject ButtonLeaderboards;
		/// <summary>
		/// Index into characters of the shown character; it starts at 0 and the wraparound in
		/// ArrowRight and ArrowLeft keeps it within 0 to Count-1.
		/// </summary>
		private int currentCharacter;
		/// <summary>
		/// Counted once in Start and only displayed by RefreshScreen; nothing on this screen
		/// changes it afterwards.
		/// </summary>
		private int numUnlocked;
		private bool menuIsExpanded;
		/// <summary>
		/// Theme tints that the matching Screen method applies to borderHUD and countTMP.
		/// </summary>
		private Color colorPurple1 = new Color32(142, 145, 186, 255);
		private Color colorPurple2 = new Color32(191, 127, 255, 255);
		private Color colorBlue = new Color32(116, 199, 219 ,255);
		private Color colorOrangeYellow = new Color32(242, 235, 166, 255);
		/// <summary>
		/// Seconds for every fade and colour tween; characterSpeed is the seconds for each carousel
		/// slide.
		/// </summary>
		public float fadeSpeed = 0.5f;
		public float characterSpeed = 0.5f;
		
		private void Start()
		{		
			// A missing key reads as 1, so a fresh install counts as a first play; this screen
			// only ever sets the flag true.
			int firstTimePlaying = PlayerPrefs.GetInt(SaveManager.keyFirstTimePlaying, 1);
			if (firstTimePlaying == 1)
			{
				DataManager.isFirstTimePlaying = true;
			}			
			foreach (GameObject character in characters)
			{
				// Every character starts off to the right at x 6 and the first is then moved to 0;
				// an empty list makes that index throw.
				character.transform.localPosition = new Vector3(6f, 0, 0);
				Character c = character.GetComponent<Character>();
				bool characterUnlocked = CheckUnlocked(c);
				if (characterUnlocked == true)
				{
					c.unlocked = true;
					numUnlocked++;
				}
				else
				{
					c.unlocked = false;
				}
			}			
			characters[0].transform.localPosition = new Vector3(0, 0, 0);
			RefreshData();
			RefreshScreen(currentCharacter);
			CheckScreenSafeArea();
			// OnButtonAudioOn is the handler that stops the music and sets isAudioMuted, so the
			// saved mute state is re-applied here rather than toggled.
			if (DataManager.isAudioMuted)
			{
				OnButtonAudioOn();
			}
			else
			{
				OnButtonAudioOff();
			}
		}			
		
		private void Update()
		{
			return;
		}		
		
		public void CheckScreenSafeArea()
		{
			Debug.Log("Screen safe area: " + Screen.safeArea);
			// Moves the HUD down by the top inset (the screen's height above the safe area) plus 20.
			// An inset of 44 gives an anchored y of -64.
			if (Screen.height - Screen.safeArea.yMax != 0)
			{
				HUD.anchoredPosition = new Vector2(0, -(Screen.height - Screen.safeArea.yMax) - 20);
			}
		}			
		
		/// <summary>
		/// Maps the character type to its own PlayerPrefs key and reports unlocked only for a
		/// stored value of exactly 1. Helicopter defaults to 1, so it is unlocked when nothing is
		/// saved. Every other type defaults to 0, and a type with no case keeps 0 and counts as
		/// locked.
		/// </summary>
		public bool CheckUnlocked(Character character)
		{			
			bool unlocked = false;
			int intUnlocked = 0;
			switch (character.characterType)
			{
				case CharacterType.Helicopter:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedHeli, 1);
					break;
				case CharacterType.Blimp:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedBlimp, 0);
					break;
				case CharacterType.CargoPlane:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedCargoPlane, 0);
					break;
				case CharacterType.CropDuster:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedCropDuster, 0);
					break;
				case CharacterType.FighterJet:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedFighterJet, 0);
					break;
				case CharacterType.HotAirBalloon:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedHotAirBalloon, 0);
					break;
				case CharacterType.Pegasus:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedPegasus, 0);
					break;
				case CharacterType.StealthBomber:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedStealthBomber, 0);
					break;
				case CharacterType.UFO:
					intUnlocked = PlayerPrefs.GetInt(SaveManager.keyUnlockedUFO, 0);
					break;
			}			
			if (intUnlocked == 1)
			{
				unlocked = true;
			}
			return unlocked;
		}		
		
		public void RefreshData()
		{
			DataManager.totalDiamonds = PlayerPrefs.GetInt(SaveManager.keyTotalDiamonds, 0);
			DataManager.highScore = PlayerPrefs.GetFloat(SaveManager.keyHighScore, 0);
			totalDiamondsTMP.text = DataManager.totalDiamonds.ToString();
			// The custom format pads to six digits with a literal space and rounds to a whole
			// number: 1234 shows as 001 234.
			highScoreTMP.text = DataManager.highScore.ToString("000 000");
		}		
		
		public void ArrowRight()
		{
			int oldIndex = currentCharacter;
			currentCharacter++;
			// Wraps past the end: with 9 characters, index 8 steps to 0.
			if (currentCharacter >= characters.Count)
			{
				currentCharacter = 0;
			}
			// The incoming character snaps to the right edge before tweening to centre, while the
			// outgoing one slides left, so both move together over characterSpeed seconds.
			characters[currentCharacter].transform.localPosition = new Vector3(6, 0, 0);
			characters[currentCharacter].transform.DOMoveX(0, characterSpeed);
			characters[oldIndex].transform.DOMoveX(-6, characterSpeed);			
			RefreshScreen(currentCharacter);
		}
		
		public void ArrowLeft()
		{
			int oldIndex = currentCharacter;
			currentCharacter--;
			if (currentCharacter < 0)
			{
				// Wraps before the start: from 0 with 9 characters the index becomes 8, and the
				// mirrored slide brings it in from the left.
				currentCharacter = characters.Count - 1;
			}
			characters[currentCharacter].transform.localPosition = new Vector3(-6, 0, 0);
			characters[currentCharacter].transform.DOMoveX(0, characterSpeed);
			characters[oldIndex].transform.DOMoveX(6, characterSpeed);			
			RefreshScreen(currentCharacter);
		}
		
		public void OnButtonMore()
		{
			// menuIsExpanded mirrors the panel's active state and starts false, so the first tap
			// opens it.
			if (menuIsExpanded)
			{
				MenuExpanded.SetActive(false);
				menuIsExpanded = false;
			}
			else
			{
				MenuExpanded.SetActive(true);
				menuIsExpanded = true;
			}
		}
		
		public void OnButtonAudioOff()
		{
			Debug.Log("Turning audio on...");
			ButtonAudioOn.SetActive(true);
			ButtonAudioOff.SetActive(false);
			bgMusic.Play();
			DataManager.isAudioMuted = false;
			return;
		}
		
		public void OnButtonAudioOn()
		{
			Debug.Log("Turning audio off...");
			ButtonAudioOn.SetActive(false);
			ButtonAudioOff.SetActive(true);
			bgMusic.Stop();
			DataManager.isAudioMuted = true;
			return;
		}
		
		public void OnButtonDonate()
		{
			DonateScreen.SetActive(true);
			UnityEngine.Analytics.Analytics.CustomEvent("ClickedDonateButton");
			return;
		}
		
		public void OnButtonRegister()
		{
			UnityEngine.Analytics.Analytics.CustomEvent("ClickedRegisterURLFromHome");
			Application.OpenURL("https://registerme.org/campaign/lifelift");
			return;
		}
		
		public void OnButtonLeaderboard()
		{
			Debug.Log("Showing leaderboard...");			
			UnityEngine.Analytics.Analytics.CustomEvent("ClickedShowLeaderboard");
			// If game services are not ready, this tap only starts initialisation and shows
			// nothing; a later tap opens the leaderboard.
			if (GameServices.IsInitialized())
			{
				GameServices.ShowLeaderboardUI();
			}
			else
			{
				GameServices.Init();
			}
			return;
		}

		public void OnButtonHome()
		{
			DonateScreen.SetActive(false);
			return;
		}
		
		public void OnButtonPlay()
		{
			// Relies on RefreshScreen having set selectedCharacter; for a locked character the
			// button does nothing.
			if (DataManager.selectedCharacter.unlocked == true)
			{
				// Go to game
				LoadingSceneManager.LoadScene("GameZ");
			}			
			return;
		}
		
		private void RefreshScreen(int index)
		{
			Character selectedCharacter = characters[index].GetComponent<Character>();
			// OnButtonPlay reads this value to decide whether to start the game.
			DataManager.selectedCharacter = selectedCharacter;
			Debug.Log("Currently selected character: " + DataManager.selectedCharacter.characterType);
			nameTMP.text = selectedCharacter.name;
			// Pre-increments the local copy for a 1-based label: index 0 of 9 shows 1/9.
			countTMP.text = (++index) + "/" + characters.Count;
			numUnlockedTMP.text = numUnlocked + "/" + characters.Count;
			// The lock icon and the diamonds-needed panel fade in only for a locked character and
			// fade out otherwise.
			if (selectedCharacter.unlocked)
			{
				lockedIcon.DOFade(0, fadeSpeed);
				diamondsNeeded.DOFade(0, fadeSpeed);
			}
			else
			{
				lockedIcon.DOFade(1, fadeSpeed);
				diamondsNeeded.DOFade(1, fadeSpeed);
			}
			switch (selectedCharacter.characterType)
			{
				// Helicopter sets no diamonds figure, so the label keeps the text from the last
				// character shown.
				case CharacterType.Helicopter:
					ScreenPurple();
					break;
				case CharacterType.Blimp:
					ScreenBlue();
					diamondsNeededTMP.text = DataManager.thresholdBlimp.ToString();
					break;
				case CharacterType.CargoPlane:
					ScreenPurple2();
					diamondsNeededTMP.text = DataManager.thresholdCargoPlane.ToString();
					break;
				case CharacterType.CropDuster:
					ScreenOrangeYellow();
					diamondsNeededTMP.text = DataManager.thresholdCropDuster.ToString();
					break;
				case CharacterType.FighterJet:
					ScreenPurple();
					diamondsNeededTMP.text = DataManager.thresholdFighterJet.ToString();
					break;
				case CharacterType.HotAirBalloon:
					ScreenBlue();
					diamondsNeededTMP.text = DataManager.thresholdHotAirBalloon.ToString();
					break;
				case CharacterType.Pegasus:
					ScreenPurple2();
					diamondsNeededTMP.text = DataManager.thresholdPegasus.ToString();
					break;
				case CharacterType.StealthBomber:
					ScreenOrangeYellow();
					diamondsNeededTMP.text = DataManager.thresholdStealthBomber.ToString();
					break;
				case CharacterType.UFO:
					ScreenBlue();
					diamondsNeededTMP.text = DataManager.thresholdUFO.ToString();
					break;
			}
		}
		
		/// <summary>
		/// Each of the four theme methods fades one background and its button group to full opacity
		/// and the other three to zero, then tints the border and counter; all tweens run in
		/// parallel over fadeSpeed.
		/// </summary>
		private void ScreenPurple()
		{
			bgPurple1.DOFade(1, fadeSpeed);
			bgPurple2.DOFade(0, fadeSpeed);
			bgBlue.DOFade(0, fadeSpeed);
			bgOrangeYellow.DOFade(0, fadeSpeed);
			buttonsPurpleGroup.DOFade(1, fadeSpeed);
			buttonsPurple2Group.DOFade(0, fadeSpeed);
			buttonsBlueGroup.DOFade(0, fadeSpeed);
			buttonsOrangeYellowGroup.DOFade(0, fadeSpeed);
			borderHUD.DOColor(colorPurple1, fadeSpeed);
			countTMP.DOColor(colorPurple1, fadeSpeed);
			return;
		}
		
		private void ScreenPurple2()
		{
			bgPurple1.DOFade(0, fadeSpeed);
			bgPurple2.DOFade(1, fadeSpeed);
			bgBlue.DOFade(0, fadeSpeed);
			bgOrangeYellow.DOFade(0, fadeSpeed);
			buttonsPurpleGroup.DOFade(0, fadeSpeed);
			buttonsPurple2Group.DOFade(1, fadeSpeed);
			buttonsBlueGroup.DOFade(0, fadeSpeed);
			buttonsOrangeYellowGroup.DOFade(0, fadeSpeed);
			borderHUD.DOColor(colorPurple2, fadeSpeed);
			countTMP.DOColor(colorPurple2, fadeSpeed);
			return;
		}
		
		private void ScreenBlue()
		{
			bgPurple1.DOFade(0, fadeSpeed);
			bgPurple2.DOFade(0, fadeSpeed);
			bgBlue.DOFade(1, fadeSpeed);
			bgOrangeYellow.DOFade(0, fadeSpeed);
			buttonsPurpleGroup.DOFade(0, fadeSpeed);
			buttonsPurple2Group.DOFade(0, fadeSpeed);
			buttonsBlueGroup.DOFade(1, fadeSpeed);
			buttonsOrangeYellowGroup.DOFade(0, fadeSpeed);
			borderHUD.DOColor(colorBlue, fadeSpeed);
			countTMP.DOColor(colorBlue, fadeSpeed);
			return;
		}
		
		private void ScreenOrangeYellow()
		{
			bgPurple1.DOFade(0, fadeSpeed);
			bgPurple2.DOFade(0, fadeSpeed);
			bgBlue.DOFade(0, fadeSpeed);
			bgOrangeYellow.DOFade(1, fadeSpeed);
			buttonsPurpleGroup.DOFade(0, fadeSpeed);
			buttonsPurple2Group.DOFade(0, fadeSpeed);
			buttonsBlueGroup.DOFade(0, fadeSpeed);
			buttonsOrangeYellowGroup.DOFade(1, fadeSpeed);
			borderHUD.DOColor(colorOrangeYellow, fadeSpeed);
			countTMP.DOColor(colorOrangeYellow, fadeSpeed);
			return;
		}
		
	}
}
