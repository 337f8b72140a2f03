// Stand-in for the game engine: a rectangle on the screen.
namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float yMax
		{
			get { return y + height; }
		}

		public override string ToString()
		{
			return string.Format("(x:{0}, y:{1}, width:{2}, height:{3})", x, y, width, height);
		}
	}
}
