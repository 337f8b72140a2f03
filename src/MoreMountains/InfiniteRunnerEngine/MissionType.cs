namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// The bonus missions, in the index order that MissionsManager.InitMission maps.
	/// </summary>
	public enum MissionType
	{
		CollectGifts,
		CollectDiamonds,
		HoursFlown,
		SaveLives
	}
}
