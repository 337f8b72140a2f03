/*
 * Picks three different mission kinds at random, each with a random target, and writes their texts
 * to both the in-game and the game-over GUI labels. Later it checks the missions against the game
 * manager's counters. GenerateMissions runs from Start and must come before UpdateMissionText and
 * CheckMissionsSuccess, which read mission1 to mission3. Each kind keeps its target in a shared
 * public field set when its text is built; since the three kinds differ, no target is overwritten.
 * Every success pays 5 diamonds, and bonusDiamonds records them so the diamond mission does not
 * count its own rewards.
 */
using UnityEngine;
using TMPro;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{
    public class MissionsManager : Singleton<MissionsManager>
    {
        /// <summary>
        /// Pairs a mission kind with its shown text; the numeric target sits in the manager's field
        /// for that kind.
        /// </summary>
        public class Mission
        {
            public MissionType missionType;
            public string missionText;
        }
        
        /// <summary>
        /// Positions among the MissionType names, from 0 to count - 1, mapped to kinds by
        /// InitMission.
        /// </summary>
        private int mission1Index;
        private int mission2Index;
        private int mission3Index;

        private Mission mission1;
        private Mission mission2;
        private Mission mission3;

        public int CollectGiftsNum;
        public int CollectDiamondsNum;
        public int HoursFlownNum;
        public int SaveLivesNum;

        // The diamonds granted for missions met, which a diamond target does not count.
        private int bonusDiamonds;

        // Start is called before the first frame update
        void Start()
        {
            GenerateMissions();
        }

        // Update is called once per frame
        void Update()
        {

        }

        public void GenerateMissions()
        {
            // The number of MissionType names; the loops below need at least three, or they never
            // end.
            int missionCount = System.Enum.GetNames(typeof(MissionType)).Length;

            // default values
            mission1Index = UnityEngine.Random.Range(0, missionCount);
            mission2Index = mission1Index;
            mission3Index = mission1Index;

            // Redraws until the index differs: with 4 kinds and mission1 = 2, mission2 retries
            // until it gets 0, 1 or 3, and mission3 then avoids both.
            while (mission2Index == mission1Index)
            {
                mission2Index = Random.Range(0, missionCount);
            }

            while (mission3Index == mission1Index || mission3Index == mission2Index)
            {
                mission3Index = Random.Range(0, missionCount);
            }

            Debug.Log("Mission1: " + mission1Index);
            Debug.Log("Mission2: " + mission2Index);
            Debug.Log("Mission3: " + mission3Index);

            mission1 = InitMission(mission1Index);
            mission2 = InitMission(mission2Index);
            mission3 = InitMission(mission3Index);

            UpdateMissionText();
        }

        public Mission InitMission(int missionNum)
        {
            Mission mission = new Mission();

            // Indices 0 to 3 map to the four kinds; any other index falls to default, leaving the
            // type at its default value and the text null.
            switch (missionNum)
            {
                case 0: mission.missionType = MissionType.CollectGifts;
                        mission.missionText = MissionCollectGifts(); 
                        break;
                
                case 1: mission.missionType = MissionType.CollectDiamonds;
                        mission.missionText = MissionCollectDiamonds(); 
                        break;

                case 2: mission.missionType = MissionType.HoursFlown;
                        mission.missionText = MissionHoursFlown(); 
                        break;

                case 3: mission.missionType = MissionType.SaveLives;
                        mission.missionText = MissionSaveLives(); 
                        break;

                default: break;
            }

            return mission;
        }

        public void UpdateMissionText()
        {
            Singleton<GuiGameLL>.Instance.bonusMission1TMP.text = mission1.missionText;
            Singleton<GuiGameLL>.Instance.bonusMission2TMP.text = mission2.missionText;
            Singleton<GuiGameLL>.Instance.bonusMission3TMP.text = mission3.missionText;

            Singleton<GuiGameLL>.Instance.bonusMission1GameOverTMP.text = mission1.missionText;
            Singleton<GuiGameLL>.Instance.bonusMission2GameOverTMP.text = mission2.missionText;
            Singleton<GuiGameLL>.Instance.bonusMission3GameOverTMP.text = mission3.missionText;
        }

        /// <summary>
        /// Each call evaluates and pays again, so calling it twice awards the diamonds twice.
        /// </summary>
        public void CheckMissionsSuccess()
        {
            // Order matters: earlier successes add their 5 diamonds before a later diamond mission
            // is checked, and bonusDiamonds subtracts them there.
            bool success1 = DidMissionSucceed(mission1);
            bool success2 = DidMissionSucceed(mission2);
            bool success3 = DidMissionSucceed(mission3);
            
            Singleton<GuiGameLL>.Instance.bonusMission1CompleteFrame.SetActive(success1);
            Singleton<GuiGameLL>.Instance.bonusMission2CompleteFrame.SetActive(success2);
            Singleton<GuiGameLL>.Instance.bonusMission3CompleteFrame.SetActive(success3);

            Singleton<GuiGameLL>.Instance.successDiamonds1.SetActive(success1);
            Singleton<GuiGameLL>.Instance.successDiamonds2.SetActive(success2);
            Singleton<GuiGameLL>.Instance.successDiamonds3.SetActive(success3);
        }

        public bool DidMissionSucceed(Mission mission)
        {
            bool success = false;

            switch (mission.missionType)
            {
                case MissionType.CollectGifts: 
                    if (Singleton<GameManagerLL>.Instance.GiftsCollected >= CollectGiftsNum)
                    {
                        success = true;
                    }
                    break;
                
                case MissionType.CollectDiamonds: 
                    // Payouts are left out: 27 diamonds after one payout gives 27 - 5 = 22, which
                    // meets a target of 20.
                    if (Singleton<GameManagerLL>.Instance.Diamonds - bonusDiamonds >= CollectDiamondsNum)
                    {
                        success = true;
                    }
                    break;

                case MissionType.HoursFlown: 
                    if (Singleton<GameManagerLL>.Instance.HoursFlown >= HoursFlownNum)
                    {
                        success = true;
                    }
                    break;
                
                case MissionType.SaveLives: 
                    if (Singleton<GameManagerLL>.Instance.LivesSaved >= SaveLivesNum)
                    {
                        success = true;
                    }
                    break;

                default: break;
            }

            if (success == true)
            {
                Singleton<GameManagerLL>.Instance.AddDiamonds(5);
                // Kept in step with AddDiamonds, so the diamond check excludes every payout so
                // far.
                bonusDiamonds += 5;
            }
            return success;
        }

        public string MissionCollectGifts()
        {
            // Integer Random.Range excludes its maximum, so the targets run 5-10 gifts, 10-30
            // diamonds, 120-360 hours and 3-8 lives.
            CollectGiftsNum = UnityEngine.Random.Range(5, 11);
            return "Collect " + CollectGiftsNum + " Gifts";
        }

        public string MissionCollectDiamonds()
        {
            CollectDiamondsNum = UnityEngine.Random.Range(10, 31);
            return "Collect " + CollectDiamondsNum + " Diamonds";
        }

        public string MissionHoursFlown()
        {
            HoursFlownNum = UnityEngine.Random.Range(120, 361);
            return "Fly " + HoursFlownNum + " Hours";
        }

        public string MissionSaveLives()
        {
            SaveLivesNum = UnityEngine.Random.Range(3, 9);
            return "Save " + SaveLivesNum + " Lives";
        }
    }
}
