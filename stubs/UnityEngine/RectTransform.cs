// Stand-in for the game engine: the Transform of a UI element.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}
}
