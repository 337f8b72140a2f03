// Stand-in for the game engine: a gap above a field in the editor.
namespace UnityEngine
{
	public class SpaceAttribute : PropertyAttribute
	{
		public readonly float height;

		public SpaceAttribute(float height)
		{
			this.height = height;
		}
	}
}
