// Stand-in for the game engine: position, rotation and parenting, with no rotation or scale maths.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Places an object: its position is its parent's plus its local position.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> _children = new List<Transform>();
		private Transform _parent;

		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the local position.
		/// </summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				_parent?._children.Remove(this);
				_parent = value;
				_parent?._children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		/// <summary>
		/// Adds the angles to the Euler angles.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler(rotation.eulerAngles + eulers);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			return position - this.position;
		}
	}
}
