using UnityEngine;

namespace MoreMountains.Tools
{	
	/// <summary>
	/// A singleton persists across scene changes and avoids instancing when needed
	/// </summary>
	public class PersistentHumbleSingleton<T> : MonoBehaviour where T:Component
	{
		protected static T _instance;
		public float InitializationTime;
		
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
						// The helper object is hidden and never saved with the scene, so an
						// instance made on demand does not show in the hierarchy.
						obj.hideFlags = HideFlags.HideAndDontSave;
						_instance = obj.AddComponent<T>();
					}
				}

				return _instance;
			}
		}

		/// <summary>
		/// On awake, we initialize our instance. Make sure to call base.Awake() in override if you need awake.
		/// </summary>
		protected virtual void Awake()
		{
			if (!Application.isPlaying)
			{
				return;
			}
			InitializationTime=Time.time;
			DontDestroyOnLoad(this.gameObject);

			T[] persistences = FindObjectsOfType<T>();
			foreach(T persistence in persistences)
			{
				// Only copies older than this one are destroyed, so the newest instance wins and
				// replaces any survivor from an earlier scene.
				if ((persistence != this) && (persistence.GetComponent<PersistentHumbleSingleton<T>>().InitializationTime<InitializationTime))
				{
					Destroy(persistence.gameObject);
				}
			}			
			// A static reference that is already set is kept, even if that object was just
			// destroyed above.
			if (_instance == null)
			{
				_instance = this as T;				
			}
			
		}
	}
}
