// Stand-in for the game engine: the base of every engine object, with cloning and destruction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object. A destroyed object compares equal to null, as in the engine.
	/// </summary>
	public class Object
	{
		internal bool _destroyed;
		private string _name;

		public HideFlags hideFlags;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		static bool IsNull(Object o)
		{
			return o is null || o._destroyed;
		}

		/// <summary>
		/// Clones a GameObject, or the object of a component, with its children and components. Public
		/// fields are copied, and references into the original point at the matching part of the clone.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			return Clone(original, null, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Clone(original, null, position, rotation);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return Clone(original, parent, null, null);
		}

		static T Clone<T>(T original, Transform parent, Vector3? position, Quaternion? rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
			{
				if (pair.Key is Component from && !(from is Transform))
				{
					foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					{
						if (field.DeclaringType == typeof(Object))
						{
							continue;
						}
						object value = field.GetValue(from);
						if (value is Object reference && map.TryGetValue(reference, out Object inside))
						{
							value = inside;
						}
						field.SetValue(pair.Value, value);
					}
				}
			}
			copy.transform.parent = parent;
			if (position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			copy.SendEnable();
			return (T)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name);
			copy._activeSelf = source._activeSelf;
			map[source] = copy;
			foreach (Component component in source._components)
			{
				map[component] = component is Transform && !(component is RectTransform) ? copy.transform : copy.AddRaw(component.GetType());
			}
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			if (source.transform is RectTransform rect)
			{
				((RectTransform)copy.transform).anchoredPosition = rect.anchoredPosition;
			}
			foreach (Transform child in source.transform._children)
			{
				CopyTree(child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}

		/// <summary>
		/// Destroys a GameObject with its children, or removes a component from its object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (IsNull(obj))
			{
				return;
			}
			if (obj is GameObject gameObject)
			{
				gameObject.transform.parent = null;
				foreach (GameObject part in gameObject.Tree())
				{
					part._destroyed = true;
					part._components.ForEach(c => c._destroyed = true);
					GameObject.All.Remove(part);
				}
			}
			else if (obj is Component component)
			{
				component._destroyed = true;
				component.gameObject._components.Remove(component);
			}
		}

		/// <summary>
		/// Keeps the root object of the target when another scene is loaded.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			while (gameObject.transform.parent != null)
			{
				gameObject = gameObject.transform.parent.gameObject;
			}
			gameObject._keptOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The components of type T on objects active in the hierarchy, in creation order; with
		/// includeInactive, those on inactive objects too.
		/// </summary>
		public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
		{
			return GameObject.All.Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g._components).OfType<T>().ToArray();
		}
	}
}
