// Stand-in for the game engine: a scene object holding a Transform and components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// A scene object. Its components get their messages only while it is active in the hierarchy.
	/// </summary>
	public sealed class GameObject : Object
	{
		/// every live object, in creation order
		internal static readonly List<GameObject> All = new List<GameObject>();
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		internal bool _keptOnLoad;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			AddRaw(typeof(Transform));
			All.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return _activeSelf; }
		}

		public bool activeInHierarchy
		{
			get { return !_destroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Activating sends Awake (the first time) and OnEnable to every object that becomes active.
		/// </summary>
		public void SetActive(bool value)
		{
			if (_activeSelf == value)
			{
				return;
			}
			_activeSelf = value;
			if (activeInHierarchy)
			{
				SendEnable();
			}
		}

		internal void SendEnable()
		{
			foreach (GameObject part in Tree().Where(g => g.activeInHierarchy).ToList())
			{
				foreach (Component component in part._components.ToList())
				{
					if (!part.activeInHierarchy || component._destroyed)
					{
						break;
					}
					if (!component._awoken)
					{
						component._awoken = true;
						EngineLoop.Send(component, "Awake");
					}
					EngineLoop.Send(component, "OnEnable");
				}
			}
		}

		/// <summary>
		/// This object and all its descendants, parents first.
		/// </summary>
		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform._children.ToList().SelectMany(c => c.gameObject.Tree()));
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = AddRaw(type);
			if (activeInHierarchy)
			{
				component._awoken = true;
				EngineLoop.Send(component, "Awake");
				if (!component._destroyed)
				{
					EngineLoop.Send(component, "OnEnable");
				}
			}
			return component;
		}

		/// <summary>
		/// Adds a component without messages. A Transform added this way replaces the object's own.
		/// </summary>
		internal Component AddRaw(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			if (component is Transform replacement)
			{
				if (transform != null)
				{
					Transform parent = transform.parent;
					transform.parent = null;
					_components.Remove(transform);
					replacement.parent = parent;
				}
				transform = replacement;
				_components.Insert(0, replacement);
				return replacement;
			}
			_components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return _components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g._components).OfType<T>().ToArray();
		}

		/// <summary>
		/// Calls the named method on every component of this object that declares it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in _components.ToList())
			{
				EngineLoop.Send(component, methodName, value);
			}
		}

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return All.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}
}
