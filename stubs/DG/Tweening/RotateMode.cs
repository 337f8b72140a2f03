// Stand-in for the tween library (DG.Tweening): how a rotation tween turns.
namespace DG.Tweening
{
	/// <summary>
	/// Only Fast is used: the angles go straight to the end angles.
	/// </summary>
	public enum RotateMode
	{
		Fast
	}
}
