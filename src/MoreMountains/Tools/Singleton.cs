using UnityEngine;

namespace MoreMountains.Tools
{
	/// <summary>
	/// Add this class to other classes to make them Singletons
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : Component
	{
		protected static T _instance;

		/// <summary>
		/// Retrieves the singleton's instance
		/// </summary>
		/// <value>The instance.</value>
		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = FindObjectOfType<T>();

					if (_instance == null)
					{
						var obj = new GameObject();
						_instance = obj.AddComponent<T>();
					}
				}
				return _instance;
			}
		}

		protected virtual void Awake()
		{
			if (!Application.isPlaying)
			{
				return;
			}
			// Every Awake overwrites the reference, so the last instance to wake becomes the
			// singleton and nothing is destroyed.
			_instance = this as T;
		}
	}
}
