using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class Character : MonoBehaviour 
	{
		public CharacterType characterType;
		/// <summary>
		/// This field hides the inherited name member of Unity objects.
		/// </summary>
		public string name;
		public bool unlocked=true;

		// Use this for initialization
		void Start () 
		{

		}

		// Update is called once per frame
		void Update () 
		{

		}
	}
}
