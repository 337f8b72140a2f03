namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// The aircraft, in the order of their diamond thresholds. The Helicopter comes first, so a
	/// Character made with new stands for it.
	/// </summary>
	public enum CharacterType
	{
		Helicopter,
		CargoPlane,
		Pegasus,
		CropDuster,
		FighterJet,
		HotAirBalloon,
		Blimp,
		StealthBomber,
		UFO
	}
}
