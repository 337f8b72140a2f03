using UnityEngine;
using System.Collections.Generic;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// Persists between levels, in charge of the the flow of the game, controls the speed, instantiates players...
	/// </summary>
	public class LevelManagerLL : LevelManager {
		
		override protected void InstantiateCharacters()
		{
			// We prepare a list for our instantiated characters
			CurrentPlayableCharacters = new List<PlayableCharacter>();

			// A character chosen through the selector takes priority and spawns with
			// StartingPosition's rotation. The fallback list below keeps each prefab's own
			// rotation.
			if (PersistentSingleton<CharacterSelectorManager>.Instance.StoredCharacter != null) 
			{
				// we instantiate our player
				PlayableCharacter newPlayableCharacter = Instantiate
					(PersistentSingleton<CharacterSelectorManager>.Instance.StoredCharacter, 
						StartingPosition.transform.position, 
						StartingPosition.transform.rotation);
				newPlayableCharacter.name = PersistentSingleton<CharacterSelectorManager>.Instance.StoredCharacter.name;
				newPlayableCharacter.SetInitialPosition(newPlayableCharacter.transform.position);

				// we add our new guy to the list
				CurrentPlayableCharacters.Add (newPlayableCharacter);
				
				// we trigger a new event
				MMEventManager.TriggerEvent(new MMGameEvent("PlayableCharactersInstantiated"));
			}
			else
			{
				// With no fallback characters, the method returns before the event is triggered,
				// so nothing is told that characters were instantiated.
				if (PlayableCharacters == null) { return; }
				if (PlayableCharacters.Count == 0) { return; }

				// for every player in the game
				for (int i = 0; i < PlayableCharacters.Count; i++)
				{
					Character thisCharacter = PlayableCharacters[i].GetComponent<Character>();

					// Every prefab that matches the current character type is spawned, so
					// duplicate types in the list give several players.
					if (thisCharacter.characterType == GameManagerLL.Instance.currentCharacterType)
					{
						// we instantiate our player
						PlayableCharacter newPlayableCharacter = Instantiate(PlayableCharacters[i]);
						newPlayableCharacter.transform.position = new Vector3(StartingPosition.transform.position.x, StartingPosition.transform.position.y, StartingPosition.transform.position.z);
						newPlayableCharacter.SetInitialPosition (newPlayableCharacter.transform.position);

						// we add our new guy to the list
						CurrentPlayableCharacters.Add (newPlayableCharacter);
					}
				}

				// we trigger a new event
				MMEventManager.TriggerEvent(new MMGameEvent("PlayableCharactersInstantiated"));
			}
		}
	}
	
	
}
