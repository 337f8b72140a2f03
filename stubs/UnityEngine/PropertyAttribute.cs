// Stand-in for the game engine: the base of attributes that change how a field shows in the editor.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public abstract class PropertyAttribute : Attribute
	{
	}
}
