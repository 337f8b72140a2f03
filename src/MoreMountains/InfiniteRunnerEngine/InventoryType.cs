namespace MoreMountains.InfiniteRunnerEngine
{
	/// <summary>
	/// The organs that can be collected and dropped.
	/// </summary>
	public enum InventoryType
	{
		Lungs,
		Heart,
		Kidneys,
		Intestines,
		Liver,
		Pancreas
	}
}
