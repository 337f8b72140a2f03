// Stand-in for the game engine: a UI picture; only its colour is kept.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}
