// Stand-in for the game engine: a group of UI elements faded together.
namespace UnityEngine
{
	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}
}
