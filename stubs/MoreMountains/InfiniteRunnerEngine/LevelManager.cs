// Stand-in for the infinite-runner framework's LevelManager: spawns the characters and starts the run.
using System.Collections.Generic;
using MoreMountains.Tools;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// At Start, spawns the playable characters and begins the run; the run ends when none is left.
	/// </summary>
	public class LevelManager : Singleton<LevelManager>
	{
		public GameObject StartingPosition;
		/// the prefabs of the characters that can be played
		public List<PlayableCharacter> PlayableCharacters;

		public List<PlayableCharacter> CurrentPlayableCharacters { get; protected set; }

		protected virtual void Start()
		{
			InstantiateCharacters();
			GameManager.Instance.Reset();
		}

		protected virtual void InstantiateCharacters()
		{
		}

		public virtual void KillCharacter(PlayableCharacter character)
		{
			character.Die();
			CurrentPlayableCharacters.Remove(character);
			if (CurrentPlayableCharacters.Count == 0)
			{
				GameManager.Instance.GameOver();
			}
		}
	}
}
