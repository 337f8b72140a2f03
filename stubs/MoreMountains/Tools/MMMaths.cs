// Stand-in for the framework's MMMaths: maths helpers.
using UnityEngine;

namespace MoreMountains.Tools
{
	public static class MMMaths
	{
		/// <summary>
		/// Each component random between the two vectors' components.
		/// </summary>
		public static Vector3 RandomVector3(Vector3 minimum, Vector3 maximum)
		{
			return new Vector3(Random.Range(minimum.x, maximum.x), Random.Range(minimum.y, maximum.y), Random.Range(minimum.z, maximum.z));
		}
	}
}
