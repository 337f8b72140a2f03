// Stand-in for the game engine: where a script shows in the editor's component menu.
using System;

namespace UnityEngine
{
	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName)
		{
		}
	}
}
