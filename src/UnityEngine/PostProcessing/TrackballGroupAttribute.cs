/*
 * Property attribute with no data; only its presence on a field matters.
 */
namespace UnityEngine.PostProcessing
{
    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
        public TrackballGroupAttribute()
        {
        }
    }
}
