/*
 * Shows the portrait matching the character chosen in DataManager and hides the rest, once at
 * start and again each time RefreshPortrait is called.
 */
using System.Collections.Generic;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.Rendering;
using DG.Tweening;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class CharacterPortraits : Singleton<CharacterPortraits>
	{
		public List<Character> characters;

		// Use this for initialization
		void Start()
		{
			RefreshPortrait();
		}

		// Update is called once per frame
		void Update()
		{

		}

		public void RefreshPortrait()
		{
			// Every entry whose type equals the selected type is shown, so two entries of one type
			// both appear, and a type with no entry leaves all of them hidden.
			foreach (var charact in characters)
			{
				if (charact.characterType == DataManager.selectedCharacter.characterType)
				{
					charact.gameObject.SetActive(true);
				}
				else
				{
					charact.gameObject.SetActive(false);
				}
			}

			Debug.Log("Character is: " + DataManager.selectedCharacter.characterType);
		}

	}
}
