namespace LyncWrapper.Enums
{
	/// <summary>
	/// Provide basic prescence status
	/// </summary>
	public enum Availability
	{
		None,
		Away,
		BeRightBack,
		Busy,
		DoNotDisturb,
		IdleBusy,
		IdleOnline,
		Offwork,
		Offline,
		Online,
	}
}
