/*
 * Holds the string keys for saved values: the high score, the diamond total, a first-play flag and
 * one unlock flag per vehicle; Start and Update do nothing.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public static string keyHighScore = "HighScore";
    public static string keyTotalDiamonds = "TotalDiamonds";
    public static string keyFirstTimePlaying = "FirstTimePlaying";

    /// <summary>
    /// Renaming any of these keys loses values saved under the old string.
    /// </summary>
    public static string keyUnlockedHeli = "UnlockedHeli";
    public static string keyUnlockedBlimp = "UnlockedBlimp";
    public static string keyUnlockedCargoPlane = "UnlockedCargoPlane";
    public static string keyUnlockedCropDuster = "UnlockedCropDuster";
    public static string keyUnlockedFighterJet = "UnlockedFighterJet";
    public static string keyUnlockedHotAirBalloon = "UnlockedHotAirBalloon";
    public static string keyUnlockedPegasus = "UnlockedPegasus";
    public static string keyUnlockedStealthBomber = "UnlockedStealthBomber";
    public static string keyUnlockedUFO = "UnlockedUFO";
    
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
