/*
 * Holds the one service name shared by service and installer.
 */
namespace KomnikatorService
{
	public static class ScheduleServiceName
	{
		public static readonly string ServiceName = "KomnicatorPostScheduleService";
	}
}
