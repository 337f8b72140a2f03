// Stand-in for the infinite-runner framework's GameManager: the score, the game's status and time scale.
using System.Collections;
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// Keeps the points and the status of the run, and pauses and resumes the game.
	/// </summary>
	public class GameManager : Singleton<GameManager>
	{
		public enum GameStatus
		{
			BeforeGameStart,
			GameInProgress,
			Paused,
			GameOver
		}

		/// the points gained each second of play
		public float PointsPerSecond = 20f;

		protected float _pointsPerSecond;
		protected float _savedTimeScale = 1f;
		protected GameStatus _statusBeforePause;

		public float Points { get; protected set; }
		public GameStatus Status { get; protected set; }

		public virtual void AddPoints(float pointsToAdd)
		{
			Points += pointsToAdd;
			GUIManager.Instance.RefreshPoints();
		}

		/// <summary>
		/// Keeps the current time scale, to be put back by ResetTimeScale.
		/// </summary>
		public virtual void SetTimeScale(float newTimeScale)
		{
			_savedTimeScale = Time.timeScale;
			Time.timeScale = newTimeScale;
		}

		public virtual void ResetTimeScale()
		{
			Time.timeScale = _savedTimeScale;
		}

		public virtual void Pause()
		{
			_statusBeforePause = Status;
			Status = GameStatus.Paused;
			SetTimeScale(0f);
		}

		public virtual void UnPause()
		{
			ResetTimeScale();
			Status = _statusBeforePause;
		}

		/// <summary>
		/// Starts a run: no points, the game in progress, and the score counting.
		/// </summary>
		public virtual void Reset()
		{
			Points = 0;
			Status = GameStatus.GameInProgress;
			_pointsPerSecond = PointsPerSecond;
			StartCoroutine(IncrementScore());
		}

		protected virtual IEnumerator IncrementScore()
		{
			while (true)
			{
				if (Status == GameStatus.GameInProgress)
				{
					AddPoints(_pointsPerSecond * Time.deltaTime);
				}
				yield return null;
			}
		}

		/// <summary>
		/// Ends the run and shows the game-over screen.
		/// </summary>
		public virtual void GameOver()
		{
			Status = GameStatus.GameOver;
			GUIManager.Instance.SetGameOverScreen(true);
		}
	}
}
