// Stand-in for the mobile plug-in's game services (platform sign-in and leaderboards), which are not
// rebuilt: sign-in always succeeds, and the boards live in this process.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EasyMobile
{
	/// <summary>
	/// Signs the player in and keeps each leaderboard's best reported score.
	/// </summary>
	public static class GameServices
	{
		private static readonly Dictionary<string, long> _bestScores = new Dictionary<string, long>();
		private static bool _signedIn;

		public static void ManagedInit()
		{
			Init();
		}

		public static void Init()
		{
			_signedIn = true;
			Debug.Log("Game services: signed in");
		}

		public static bool IsInitialized()
		{
			return _signedIn;
		}

		/// <summary>
		/// Keeps the score if it is the board's best; the callback hears whether it was recorded,
		/// which it is not before sign-in.
		/// </summary>
		public static void ReportScore(long score, string leaderboardName, Action<bool> callback)
		{
			if (_signedIn && (!_bestScores.TryGetValue(leaderboardName, out long best) || score > best))
			{
				_bestScores[leaderboardName] = score;
			}
			callback?.Invoke(_signedIn);
		}

		public static void ShowLeaderboardUI()
		{
			foreach (var board in _bestScores)
			{
				Debug.Log("Leaderboard " + board.Key + ": " + board.Value);
			}
		}
	}
}
