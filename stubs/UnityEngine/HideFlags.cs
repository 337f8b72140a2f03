// Stand-in for the game engine: how an object shows in the editor and whether it is saved.
namespace UnityEngine
{
	/// <summary>
	/// An object that is not saved is not unloaded with its scene either.
	/// </summary>
	[System.Flags]
	public enum HideFlags
	{
		None = 0,
		DontSave = 52,
		HideAndDontSave = 61
	}
}
