using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.Tools
{	
	/// <summary>
	/// A persistent Singleton. Simply add it to a GameObject in your scene (e.g. the Core), and you can then access it from any other class without needing references.
	/// </summary>
	public class PersistentSingleton<T> : MonoBehaviour where T:Component
	{
		protected static T _instance;
		protected bool _enabled;

		/// <summary>
		/// Returns the instance of this singleton.
		/// </summary>
		public static T Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = FindObjectOfType<T>();
					if(_instance == null)
					{
						var obj = new GameObject();
						// Unlike the humble variant, this fallback object is not hidden and is not
						// marked to survive scene loads.
						_instance = obj.AddComponent<T>();
					}
				}

				return _instance;
			}
		}

		/// <summary>
		/// On Awake, we set the singleton and don't destroy it when changing scenes
		/// </summary>
		protected virtual void Awake()
		{
			if (!Application.isPlaying)
			{
				return;
			}
			// The first instance to wake is kept for the whole session; any later copy destroys
			// its own GameObject.
			if (_instance == null)
			{
				_instance = this as T;
				DontDestroyOnLoad(transform.gameObject);
				_enabled=true;
			}
			else
			{
				if(this != _instance)
				{
					Destroy(this.gameObject);
				}
			}
			
		}
	}
}
