// Stand-in for the game engine: a part attached to a GameObject.
namespace UnityEngine
{
	/// <summary>
	/// A part of a GameObject; its name is its object's.
	/// </summary>
	public class Component : Object
	{
		internal bool _awoken;
		internal bool _started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}
}
