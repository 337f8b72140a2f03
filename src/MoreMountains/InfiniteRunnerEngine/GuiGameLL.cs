/*
 * Runs the in-game interface: the HUD counters, the organ selection buttons, two tutorials, a
 * bonus-missions panel and an unlock icon. On Start it places the HUD inside the device safe area
 * and hides the bonus missions and portraits. Two seconds later it shows either the interactive
 * tutorial (first play only) or the bonus missions. The panels pause and unpause through
 * GameManager, while the interactive tutorial freezes time with SetTimeScale(0) and resets it when
 * hidden. Refresh methods copy values from GameManagerLL into text fields, and the organ buttons
 * write the selected InventoryType back to GameManagerLL.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Video;
using MoreMountains.Tools;
using UnityEngine.SceneManagement;

namespace MoreMountains.InfiniteRunnerEngine
{
    /// <summary>
    /// Derives from the MoreMountains Singleton base, so other scripts can reach it through
    /// GuiGameLL.Instance, the same way this class reaches GameManagerLL and CharacterPortraits.
    /// </summary>
    public class GuiGameLL : Singleton<GuiGameLL>
    {
        // Game vars
        int currentTutorialStep = 1;
        /// <summary>
        /// Each flag is set only in HideTutorialInteractive, so a step's follow-up is scheduled
        /// only the first time that step's prompt is dismissed. No shown code resets them, so
        /// dismissing the same prompt again does nothing more.
        /// </summary>
        bool tutorialStep1Complete = false;
        bool tutorialStep2Complete = false;
        bool tutorialStep3Complete = false;
        bool tutorialStep4Complete = false;
        /// <summary>
        /// True from the first-play branch of Start until the step 4 prompt is dismissed.
        /// </summary>
        public bool tutorialIsActive = false;
        /// <summary>
        /// Stays 0 until ShowTutorialInteractive runs. The Show methods then set it to 1 to 4, and
        /// HideTutorialInteractive branches on it to choose the next step.
        /// </summary>
        public int tutorialInteractiveStep = 0;

        // Text References
        public TextMeshProUGUI diamondsTMP;
        public TextMeshProUGUI livesSavedTMP;
        public TextMeshProUGUI inventoryLungsTMP;
        public TextMeshProUGUI inventoryHeartTMP;
        public TextMeshProUGUI inventoryKidneysTMP;
        public TextMeshProUGUI inventoryIntestinesTMP;
        public TextMeshProUGUI inventoryLiverTMP;
        public TextMeshProUGUI inventoryPancreasTMP;
        /// <summary>
        /// Template for the floating "plus" effect. FlyingText animates clones of it, never the
        /// template itself.
        /// </summary>
        public TextMeshProUGUI inventoryPlus;
        public TextMeshProUGUI hoursTMP;
        /// <summary>
        /// Only CheckScreenSafeArea moves it.
        /// </summary>
        public RectTransform HUD;

        //Vars
        float flyingTextYPosition = 150f;
        float flyingTextTime = 1f;
        /// <summary>
        /// Duration in seconds of both the fade and the scale tween in FlyingText. The clone is
        /// destroyed when the fade ends.
        /// </summary>
        float flyingTextFadeTime = 2f;

        // UI Vars
        public float fadeSpeed = 1f;

        // UI Game Objects
        public GameObject buttonLungs;
        public GameObject buttonHeart;
        public GameObject buttonKidneys;
        public GameObject buttonIntestines;
        public GameObject buttonLiver;
        public GameObject buttonPancreas;
        /// <summary>
        /// After any OnButton call, only the glow of the selected organ stays active, because each
        /// call clears all six glows first.
        /// </summary>
        public GameObject lungsGlow;
        public GameObject heartGlow;
        public GameObject kidneysGlow;
        public GameObject intestinesGlow;
        public GameObject liverGlow;
        public GameObject pancreasGlow;

        /// <summary>
        /// Only ever switched on in this class, by CheckIfCharacterUnlocked.
        /// </summary>
        public GameObject iconUnlock;

        public GameObject characterPortraits;

        /// <summary>
        /// Its alpha and its active state are set together, so the panel is fully visible whenever
        /// it is active.
        /// </summary>
        public CanvasGroup bonusMissions;
        public TextMeshProUGUI bonusMission1TMP;
        public TextMeshProUGUI bonusMission2TMP;
        public TextMeshProUGUI bonusMission3TMP;
        public TextMeshProUGUI bonusMission1GameOverTMP;
        public TextMeshProUGUI bonusMission2GameOverTMP;
        public TextMeshProUGUI bonusMission3GameOverTMP;
        public GameObject bonusMission1CompleteFrame;
        public GameObject bonusMission2CompleteFrame;
        public GameObject bonusMission3CompleteFrame;
        public GameObject successDiamonds1;
        public GameObject successDiamonds2;
        public GameObject successDiamonds3;

        public TextMeshProUGUI gameOverScoreTMP;
        public TextMeshProUGUI gameOverLivesTMP;
        public TextMeshProUGUI gameOverHoursTMP;

        //Tutorial
        public GameObject tutorialTile;
        /// <summary>
        /// Paged tutorial with three pages, turned by OnTutorialButtonLeft and
        /// OnTutorialButtonRight.
        /// </summary>
        public CanvasGroup tutorialPanel;
        /// <summary>
        /// Prompt overlay for the four-step interactive tutorial. It is shown while time is frozen.
        /// </summary>
        public CanvasGroup tutorialPanelInteractive;
        public GameObject tutorialDownArrow;
        public GameObject tutorialSwipeHorizontal;
        public GameObject tutorialSwipeVertical;
        public GameObject tutorialTap;
        public GameObject tutorialArrowDropZone;
        public GameObject tutorialArrowSign;
        public TextMeshProUGUI tutorialInteractiveTextTMP;
        
        public TextMeshProUGUI tutorialTitleTMP;
        public TextMeshProUGUI tutorialCopyTMP;
        public TextMeshProUGUI tutorialNumberTMP;
        /// <summary>
        /// Hidden when the paged tutorial opens and revealed on page 3.
        /// </summary>
        public GameObject tutorialPlayButton;

        /// <summary>
        /// Starts hidden: bonus missions at alpha 0 and inactive, portraits off. Exactly one of the
        /// two delayed panels is then scheduled.
        /// </summary>
        void Start()
        {
            CheckScreenSafeArea();

            bonusMissions.alpha = 0;
            bonusMissions.gameObject.SetActive(false);

            characterPortraits.SetActive(false);

            // The first-play flag is cleared both in memory and in PlayerPrefs, so later runs take
            // the else branch.
            if (DataManager.isFirstTimePlaying)
            {
                DataManager.isFirstTimePlaying = false;
                tutorialIsActive = true;
                tutorialTile.SetActive(true);
                PlayerPrefs.SetInt(SaveManager.keyFirstTimePlaying, 0);
                // Invoke finds the method by its name string, so renaming the method stops the
                // call without a compile error. The delay counts scaled time.
                Invoke("ShowTutorialInteractive", 2);
            }
            else
            {
                Invoke("ShowBonusMissions", 2);
            }
        }

        void Update()
        {
        }

        /// <summary>
        /// Only the top inset is used. Bottom and side insets leave the HUD where it is.
        /// </summary>
        public void CheckScreenSafeArea()
        {
            Debug.Log("Screen safe area: " + Screen.safeArea);
            if (Screen.height - Screen.safeArea.yMax != 0)
            {
                // The HUD is pushed down by the top inset (the screen's height above the safe area)
                // plus a 20 px margin. For example, an inset of 44 gives an anchored y of -64. When
                // the inset is 0, the HUD keeps its authored position.
                HUD.anchoredPosition = new Vector2(0, -(Screen.height - Screen.safeArea.yMax) - 20);
            }
        }

        public void ShowBonusMissions()
        {
            bonusMissions.alpha = 1;
            bonusMissions.gameObject.SetActive(true);
            // Pauses the game as soon as the panel becomes visible.
            BonusMissionsActive();
        }

        /// <summary>
        /// Refreshes the portrait before activating it, so it appears with its current content.
        /// </summary>
        public void BonusMissionsActive()
        {
            CharacterPortraits.Instance.RefreshPortrait();
            characterPortraits.SetActive(true);
            GameManager.Instance.Pause();
        }

        /// <summary>
        /// Reverses ShowBonusMissions: hides the panel and portraits and unpauses.
        /// DisableBonusMissions hides only the panel and leaves the pause state and portraits
        /// alone.
        /// </summary>
        public void HideBonusMissions()
        {
            bonusMissions.gameObject.SetActive(false);
            characterPortraits.SetActive(false);
            GameManager.Instance.UnPause();
        }

        public void DisableBonusMissions()
        {
            bonusMissions.gameObject.SetActive(false);
        }

        /// <summary>
        /// Does not reset currentTutorialStep or the page texts. The panel opens on whatever page
        /// was last set.
        /// </summary>
        public void ShowTutorial()
        {
            tutorialPlayButton.SetActive(false);
            tutorialPanel.alpha = 1;
            tutorialPanel.gameObject.SetActive(true);
            TutorialActive();
        }

        /// <summary>
        /// Each interactive step sets all six hint objects explicitly, so no hint from an earlier
        /// step stays visible. Time scale 0 freezes play while the prompt is up.
        /// </summary>
        public void ShowTutorialInteractive()
        {
            tutorialInteractiveStep = 1;
            tutorialDownArrow.SetActive(false);
            tutorialSwipeHorizontal.SetActive(true);
            tutorialSwipeVertical.SetActive(false);
            tutorialTap.SetActive(false);
            tutorialArrowDropZone.SetActive(false);
            tutorialArrowSign.SetActive(false);
            tutorialInteractiveTextTMP.text = "Swipe left or right to move.";
            tutorialPanelInteractive.gameObject.SetActive(true);
            GameManager.Instance.SetTimeScale(0);
        }

        public void ShowTutorialInteractiveStep2()
        {
            // Step 2 shows the down arrow with the vertical swipe hint.
            tutorialInteractiveStep = 2;
            tutorialDownArrow.SetActive(true);
            tutorialSwipeHorizontal.SetActive(false);
            tutorialSwipeVertical.SetActive(true);
            tutorialTap.SetActive(false);
            tutorialArrowDropZone.SetActive(false);
            tutorialArrowSign.SetActive(false);
            tutorialInteractiveTextTMP.text = "Swipe down to drop the selected organ.";
            tutorialPanelInteractive.gameObject.SetActive(true);
            GameManager.Instance.SetTimeScale(0);
        }

        public void ShowTutorialInteractiveStep3()
        {
            // Step 3 combines the down arrow, the tap hint and the sign arrow.
            tutorialInteractiveStep = 3;
            tutorialDownArrow.SetActive(true);
            tutorialSwipeHorizontal.SetActive(false);
            tutorialSwipeVertical.SetActive(false);
            tutorialTap.SetActive(true);
            tutorialArrowDropZone.SetActive(false);
            tutorialArrowSign.SetActive(true);
            tutorialInteractiveTextTMP.text = "Try to match the organ to the sign.";
            tutorialPanelInteractive.gameObject.SetActive(true);
            GameManager.Instance.SetTimeScale(0);
        }

        public void ShowTutorialInteractiveStep4()
        {
            // Step 4 swaps the sign arrow for the drop-zone arrow.
            tutorialInteractiveStep = 4;
            tutorialDownArrow.SetActive(false);
            tutorialSwipeHorizontal.SetActive(false);
            tutorialSwipeVertical.SetActive(true);
            tutorialTap.SetActive(false);
            tutorialArrowDropZone.SetActive(true);
            tutorialArrowSign.SetActive(false);
            tutorialInteractiveTextTMP.text = "Hit the target at the hospital to save a life!";
            tutorialPanelInteractive.gameObject.SetActive(true);
            GameManager.Instance.SetTimeScale(0);
        }

        /// <summary>
        /// Advances the interactive tutorial from the step just dismissed. Dismissing step 1
        /// schedules step 2 two seconds later, and step 2 schedules step 3 the same way. Step 3
        /// shows step 4 at once. Dismissing step 4 ends the tutorial by clearing tutorialIsActive.
        /// </summary>
        public void HideTutorialInteractive()
        {
            tutorialPanelInteractive.gameObject.SetActive(false);
            // Time is reset before the Invoke calls below. Invoke counts scaled time, so the
            // two-second delay only elapses once time runs again.
            GameManager.Instance.ResetTimeScale();

            if (tutorialInteractiveStep == 1)
            {
                if (!tutorialStep1Complete)
                {
                    tutorialStep1Complete = true;
                    Invoke("ShowTutorialInteractiveStep2", 2);
                }
            }
            else if (tutorialInteractiveStep == 2)
            {
                if (!tutorialStep2Complete)
                {
                    tutorialStep2Complete = true;
                    Invoke("ShowTutorialInteractiveStep3", 2);
                }
            }
            else if (tutorialInteractiveStep == 3)
            {
                if (!tutorialStep3Complete)
                {
                    tutorialStep3Complete = true;
                    // Called directly rather than through Invoke, so step 4 appears in the same
                    // frame that step 3 closes.
                    ShowTutorialInteractiveStep4();
                }
            }
            else if (tutorialInteractiveStep == 4)
            {
                if (!tutorialStep4Complete)
                {
                    tutorialStep4Complete = true;
                    tutorialIsActive = false;
                }
            }
        }

        /// <summary>
        /// Shares the pause-and-portraits behaviour of BonusMissionsActive, but without refreshing
        /// the portrait.
        /// </summary>
        public void TutorialActive()
        {
            characterPortraits.SetActive(true);
            GameManager.Instance.Pause();
        }

        public void HideTutorial()
        {
            tutorialPanel.gameObject.SetActive(false);
            characterPortraits.SetActive(false);
            GameManager.Instance.UnPause();
        }

        /// <summary>
        /// Hides only the panel. The pause state and portraits are left as they were, unlike
        /// HideTutorial.
        /// </summary>
        public void DisableTutorial()
        {
            tutorialPanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// Pages forward with wraparound: from page 3 it goes to page 1. The wrap keeps the value
        /// in 1 to 3, so the switch always matches a case.
        /// </summary>
        public void OnTutorialButtonRight()
        {
            currentTutorialStep++;

            if (currentTutorialStep > 3)
            {
                currentTutorialStep = 1;
            }

            switch (currentTutorialStep)
            {
                case 1:
                    TutorialStepOne();
                    break;
                case 2:
                    TutorialStepTwo();
                    break;
                case 3:
                    TutorialStepThree();
                    break;
            }
        }

        /// <summary>
        /// Pages backward with wraparound: from page 1 it goes to page 3.
        /// </summary>
        public void OnTutorialButtonLeft()
        {
            currentTutorialStep--;

            if (currentTutorialStep < 1)
            {
                currentTutorialStep = 3;
            }

            switch (currentTutorialStep)
            {
                case 1:
                    TutorialStepOne();
                    break;
                case 2:
                    TutorialStepTwo();
                    break;
                case 3:
                    TutorialStepThree();
                    break;
            }
        }

        /// <summary>
        /// Each page method also sets currentTutorialStep. A page can therefore be opened directly,
        /// and later paging still continues from it.
        /// </summary>
        public void TutorialStepOne()
        {
            currentTutorialStep = 1;
            tutorialTitleTMP.text = "Save Lives";
            tutorialCopyTMP.text = "Agent OO+, your mission is to gather as many life-saving organ gift boxes as possible and safely airdrop them to hospitals in need.";
            tutorialNumberTMP.text = "1/3";
        }

        public void TutorialStepTwo()
        {
            currentTutorialStep = 2;
            tutorialTitleTMP.text = "Collect, Drop & Match Organs";
            tutorialCopyTMP.text = "During flight, you'll be needed to collect, drop and match the correct organs from your organ bank to each hospital.";
            tutorialNumberTMP.text = "2/3";
        }

        public void TutorialStepThree()
        {
            currentTutorialStep = 3;
            tutorialTitleTMP.text = "Keep 'Er Steady";
            tutorialCopyTMP.text = "The skies are unpredictable and you'll need to dodge buildings, landmarks, mountains and more to make a successful delivery. Up, up and away!";
            tutorialNumberTMP.text = "3/3";
            // No page hides the play button again, so it stays visible after paging back from page
            // 3.
            tutorialPlayButton.SetActive(true);
        }

        /// <summary>
        /// Records an analytics event before opening the external registration page in the system
        /// browser.
        /// </summary>
        public void OnButtonGiveLife()
        {
            Analytics.CustomEvent("ClickedRegisterURLFromGameOver");
            Application.OpenURL("https://donor-registry.example/campaign/lifelift");
        }

        /// <summary>
        /// Shows the first three of the six organ buttons and selects lungs. A shown set therefore
        /// always has one active selection and glow.
        /// </summary>
        public void ShowSetOne()
        {
            buttonHeart.SetActive(true);
            buttonLungs.SetActive(true);
            buttonPancreas.SetActive(true);
            buttonIntestines.SetActive(false);
            buttonLiver.SetActive(false);
            buttonKidneys.SetActive(false);
            OnButtonLungs();
        }

        /// <summary>
        /// The second set selects intestines by default.
        /// </summary>
        public void ShowSetTwo()
        {
            buttonHeart.SetActive(false);
            buttonLungs.SetActive(false);
            buttonPancreas.SetActive(false);
            buttonIntestines.SetActive(true);
            buttonLiver.SetActive(true);
            buttonKidneys.SetActive(true);
            OnButtonIntestines();
        }

        public void OnButtonLungs()
        {
            DisableGlows();
            lungsGlow.SetActive(true);
            GameManagerLL.Instance.selectedInventoryType = InventoryType.Lungs;
        }

        public void OnButtonHeart()
        {
            DisableGlows();
            heartGlow.SetActive(true);
            GameManagerLL.Instance.selectedInventoryType = InventoryType.Heart;
        }

        public void OnButtonKidneys()
        {
            DisableGlows();
            kidneysGlow.SetActive(true);
            GameManagerLL.Instance.selectedInventoryType = InventoryType.Kidneys;
        }

        public void OnButtonIntestines()
        {
            DisableGlows();
            intestinesGlow.SetActive(true);
            GameManagerLL.Instance.selectedInventoryType = InventoryType.Intestines;
        }

        public void OnButtonLiver()
        {
            DisableGlows();
            liverGlow.SetActive(true);
            GameManagerLL.Instance.selectedInventoryType = InventoryType.Liver;
        }

        public void OnButtonPancreas()
        {
            DisableGlows();
            pancreasGlow.SetActive(true);
            GameManagerLL.Instance.selectedInventoryType = InventoryType.Pancreas;
        }

        /// <summary>
        /// Clears every glow so that the OnButton methods can light exactly one.
        /// </summary>
        public void DisableGlows()
        {
            lungsGlow.SetActive(false);
            heartGlow.SetActive(false);
            kidneysGlow.SetActive(false);
            intestinesGlow.SetActive(false);
            liverGlow.SetActive(false);
            pancreasGlow.SetActive(false);
        }

        /// <summary>
        /// Returns early when no text is assigned, so a scene without this counter skips the
        /// refresh instead of throwing.
        /// </summary>
        public void RefreshDiamonds()
        {
            if (diamondsTMP == null)
                return;

            diamondsTMP.text = GameManagerLL.Instance.Diamonds.ToString();
        }

        public void RefreshLivesSaved()
        {
            if (livesSavedTMP == null)
                return;

            livesSavedTMP.text = GameManagerLL.Instance.LivesSaved.ToString();
        }

        public void RefreshInventoryLungs()
        {
            if (inventoryLungsTMP == null)
                return;

            inventoryLungsTMP.text = GameManagerLL.Instance.InventoryLungs.ToString();
            // Inventory refreshes also spawn the floating plus over the counter. The diamond,
            // lives and hours refreshes do not.
            FlyingText(inventoryLungsTMP);
        }

        public void RefreshInventoryHeart()
        {
            if (inventoryHeartTMP == null)
                return;

            inventoryHeartTMP.text = GameManagerLL.Instance.InventoryHeart.ToString();
            FlyingText(inventoryHeartTMP);
        }

        public void RefreshInventoryKidneys()
        {
            if (inventoryKidneysTMP == null)
                return;

            inventoryKidneysTMP.text = GameManagerLL.Instance.InventoryKidneys.ToString();
            FlyingText(inventoryKidneysTMP);
        }

        public void RefreshInventoryIntestines()
        {
            if (inventoryIntestinesTMP == null)
                return;

            inventoryIntestinesTMP.text = GameManagerLL.Instance.InventoryIntestines.ToString();
            FlyingText(inventoryIntestinesTMP);
        }

        public void RefreshInventoryLiver()
        {
            if (inventoryLiverTMP == null)
                return;

            inventoryLiverTMP.text = GameManagerLL.Instance.InventoryLiver.ToString();
            FlyingText(inventoryLiverTMP);
        }

        public void RefreshInventoryPancreas()
        {
            if (inventoryPancreasTMP == null)
                return;

            inventoryPancreasTMP.text = GameManagerLL.Instance.InventoryPancreas.ToString();
            FlyingText(inventoryPancreasTMP);
        }

        public void RefreshHours()
        {
            if (hoursTMP == null)
                return;

            // The "0000" format pads to at least four digits: 42 shows as 0042. Longer values,
            // such as 12345, are shown in full.
            hoursTMP.text = GameManagerLL.Instance.HoursFlown.ToString("0000");
        }

        /// <summary>
        /// Clones the plus template as a child of the given counter. The clone fades to zero and
        /// scales to 3 over flyingTextFadeTime, and is destroyed when the fade completes. Each call
        /// adds a new clone, so rapid refreshes overlap.
        /// </summary>
        public void FlyingText(TextMeshProUGUI textParent)
        {
            // Creates a copy of the plus text inside the parent text
            TextMeshProUGUI fltxt;
            // Passing a parent keeps the template's local transform, now relative to the counter
            // instead of the template's own parent.
            fltxt = Instantiate(inventoryPlus, textParent.gameObject.transform);
            float startY = inventoryPlus.rectTransform.position.y;
            Debug.Log("StartY: " + startY);

            // Fades the object's opacity down over time, then removes the copy
            fltxt.DOFade(0f, flyingTextFadeTime).OnComplete(() => Destroy(fltxt.gameObject));

            // Scales the object up while it fades
            fltxt.DOScale(3f, flyingTextFadeTime);
        }

        /// <summary>
        /// Shows the unlock icon if any of eight characters has reached its diamond threshold but
        /// has no saved unlock flag. For example, with 500 total diamonds, a threshold of 300 and
        /// no saved flag, the icon turns on. It neither writes the flags nor hides the icon.
        /// </summary>
        public void CheckIfCharacterUnlocked()
        {
            bool showUnlockIcon = false;

            if (DataManager.totalDiamonds >= DataManager.thresholdCargoPlane)
            {
                // A default of 0 means a character whose key was never saved counts as not yet
                // unlocked.
                int cargoPlaneUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedCargoPlane, 0);

                if (cargoPlaneUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            if (DataManager.totalDiamonds >= DataManager.thresholdPegasus)
            {
                int pegasusUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedPegasus, 0);

                if (pegasusUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            if (DataManager.totalDiamonds >= DataManager.thresholdCropDuster)
            {
                int cropDusterUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedCropDuster, 0);

                if (cropDusterUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            if (DataManager.totalDiamonds >= DataManager.thresholdFighterJet)
            {
                int fighterJetUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedFighterJet, 0);

                if (fighterJetUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            if (DataManager.totalDiamonds >= DataManager.thresholdHotAirBalloon)
            {
                int hotAirBalloonUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedHotAirBalloon, 0);

                if (hotAirBalloonUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            if (DataManager.totalDiamonds >= DataManager.thresholdBlimp)
            {
                int blimpUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedBlimp, 0);

                if (blimpUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            if (DataManager.totalDiamonds >= DataManager.thresholdStealthBomber)
            {
                int stealthBomberUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedStealthBomber, 0);

                if (stealthBomberUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            if (DataManager.totalDiamonds >= DataManager.thresholdUFO)
            {
                int ufoUnlock = PlayerPrefs.GetInt(SaveManager.keyUnlockedUFO, 0);

                if (ufoUnlock == 0)
                {
                    showUnlockIcon = true;
                }
            }

            // The icon is only ever switched on here. If it was already on and nothing new
            // qualifies, it stays on.
            if (showUnlockIcon)
            {
                iconUnlock.SetActive(true);
            }
        }
    }
}
