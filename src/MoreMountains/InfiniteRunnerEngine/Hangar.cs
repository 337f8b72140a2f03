/*
 * Picks which aircraft to show in the hangar from the diamond total saved in PlayerPrefs, then
 * tweens the hangar into place. Start reads the total once and calls GetUnlockedCharacter. That
 * method hides every entry in characters, asks CheckUnlocked about each one, shows the last that
 * passes with its name, and starts the tweens. CheckUnlocked compares the cached total with the
 * threshold in DataManager for the entry's type; on a pass it also writes that type's unlocked
 * flag to PlayerPrefs.
 */
using System.Collections.Generic;
using DG.Tweening;
using MoreMountains.Tools;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MoreMountains.InfiniteRunnerEngine
{
    public class Hangar : MonoBehaviour
    {
        private GameObject unlockedCharacter;
        private string unlockedCharacterName;
        /// <summary>
        /// Cached by Start. Diamonds saved later are not seen by the checks.
        /// </summary>
        private int currentTotalDiamonds;
        private Vector3 targetRotation = new Vector3(0f, 11.428f, -1.225f);
        private Vector3 targetPosition = new Vector3(1.1f, 0.1f, 36.4f);
        /// <summary>
        /// Used as the duration in seconds of both tweens.
        /// </summary>
        private float rotationSpeed = 0.5f;

        public List<GameObject> characters;
        public TextMeshProUGUI characterName;
        public GameObject hangar;

        void Start()
        {
            // GetInt gives 0 for a missing key, so a first launch passes only thresholds of 0 or
            // less.
            currentTotalDiamonds = PlayerPrefs.GetInt(SaveManager.keyTotalDiamonds);
            GetUnlockedCharacter();
        }

        void Update()
        {
                        
        }

        public void GetUnlockedCharacter()
        {
            // Every entry is hidden first, and later matches overwrite earlier ones. With
            // Helicopter and Blimp both unlocked and Blimp listed second, Blimp is shown. Each
            // entry needs a Character component.
            foreach (GameObject g in characters)
            {
                g.SetActive(false);
                Character c = g.GetComponent<Character>();

                bool unlocked = CheckUnlocked(c);
                if (unlocked) 
                {
                    unlockedCharacter = g;
                    unlockedCharacterName = c.name;
                }
            }

            // Assumes at least one entry passed the check.
            unlockedCharacter.SetActive(true);
            characterName.text = unlockedCharacterName;

            // Both tweens run together for rotationSpeed seconds; the rotation takes the shortest
            // path.
            hangar.transform.DORotate(targetRotation, rotationSpeed, RotateMode.Fast);
            hangar.transform.DOMove(targetPosition, rotationSpeed, false);
        }

        /// <summary>
        /// Passes when the cached total is at least the type's threshold, so 150 diamonds against
        /// 150 passes. A pass sets that type's key to 1 without calling Save. Types with no case
        /// return false.
        /// </summary>
        public bool CheckUnlocked(Character character)
        {
            bool result = false;
            int unlocked = 0;

            Debug.Log("Saved Diamonds: " + currentTotalDiamonds);

            switch (character.characterType)
            {
                case CharacterType.Helicopter:
                    if (currentTotalDiamonds >= DataManager.thresholdHeli)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedHeli, 1);
                    }
                    break;
                case CharacterType.Blimp:
                    if (currentTotalDiamonds >= DataManager.thresholdBlimp)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedBlimp, 1);
                    }
                    break;
                case CharacterType.CargoPlane:
                    if (currentTotalDiamonds >= DataManager.thresholdCargoPlane)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedCargoPlane, 1);
                    }
                    break;
                case CharacterType.CropDuster:
                    if (currentTotalDiamonds >= DataManager.thresholdCropDuster)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedCropDuster, 1);
                    }
                    break;
                case CharacterType.FighterJet:
                    if (currentTotalDiamonds >= DataManager.thresholdFighterJet)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedFighterJet, 1);
                    }
                    break;
                case CharacterType.HotAirBalloon:
                    if (currentTotalDiamonds >= DataManager.thresholdHotAirBalloon)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedHotAirBalloon, 1);
                    }
                    break;
                case CharacterType.Pegasus:
                    if (currentTotalDiamonds >= DataManager.thresholdPegasus)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedPegasus, 1);
                    }
                    break;
                case CharacterType.StealthBomber:
                    if (currentTotalDiamonds >= DataManager.thresholdStealthBomber)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedStealthBomber, 1);
                    }
                    break;
                case CharacterType.UFO:
                    if (currentTotalDiamonds >= DataManager.thresholdUFO)
                    {
                        unlocked = 1;
                        PlayerPrefs.SetInt(SaveManager.keyUnlockedUFO, 1);
                    }
                    break;
            }

            if (unlocked == 1) 
            {
                result = true;
            }

            return result;
        }
    }
}
