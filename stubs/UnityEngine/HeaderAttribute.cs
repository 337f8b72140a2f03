// Stand-in for the game engine: a heading above a field in the editor.
namespace UnityEngine
{
	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}
}
