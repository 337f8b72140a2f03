/*
 * Extends the engine's GUI manager to fill the game-over panel, save progress when a run ends and
 * show the running score in a TextMesh Pro label. SetGameOverScreen fills the panel texts, hides
 * the main camera and shows the portraits. It then adds the run's diamonds to the saved total,
 * stores a new high score, flushes PlayerPrefs and reports the points to the "High Scores"
 * leaderboard.
 */
using UnityEngine;
using MoreMountains.Tools;
using TMPro;
using EasyMobile;
using System;

namespace MoreMountains.InfiniteRunnerEngine
{	
	/// <summary>
	/// This GUI manager class will handle displaying scores and the game over screen.
	/// </summary>
	[AddComponentMenu("More Mountains/Infinite Runner Engine/GUI/GUI Manager")]
	public class GUIManagerLL : GUIManager
	{
		public TextMeshProUGUI scoreTMP;

		void Start()
		{
		}

		void Update()
		{

		}

		public override void SetGameOverScreen(bool state)
		{
            MissionsManager.Instance.CheckMissionsSuccess();

            // The format pads to six digits with a literal space, so 4200 points reads "004 200".
            GuiGameLL.Instance.gameOverScoreTMP.text = GameManager.Instance.Points.ToString("000 000");
            GuiGameLL.Instance.gameOverLivesTMP.text = GameManagerLL.Instance.LivesSaved.ToString();
            GuiGameLL.Instance.gameOverHoursTMP.text = GameManagerLL.Instance.HoursFlown.ToString("0000");
            GameManagerLL.Instance.mainCamera.gameObject.SetActive(false);
            GuiGameLL.Instance.characterPortraits.SetActive(true);
            GameOverScreen.SetActive(state);

			DataManager.totalDiamonds += (GameManagerLL.Instance.Diamonds);
            PlayerPrefs.SetInt(SaveManager.keyTotalDiamonds, DataManager.totalDiamonds);

            // A tie with the stored high score leaves it unchanged.
            if (GameManager.Instance.Points > DataManager.highScore)
            {
                DataManager.highScore = GameManager.Instance.Points;
                PlayerPrefs.SetFloat(SaveManager.keyHighScore, DataManager.highScore);
            }

            PlayerPrefs.Save();

            long myScore = Convert.ToInt64(GameManager.Instance.Points);
            GameServices.ReportScore(myScore, "High Scores", null);
            GuiGameLL.Instance.CheckIfCharacterUnlocked();
        }

		public override void RefreshPoints()
		{
			// Scenes with no label assigned skip the refresh.
			if (scoreTMP == null)
			{
				return;
			}
			scoreTMP.text = GameManager.Instance.Points.ToString("000 000");
        }
    }
}
