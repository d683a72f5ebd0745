/*
 * Entry point that hands a single PostScheduleService to the Service Control Manager;
 * ServiceBase.Run blocks until the service stops.
 */
using System.ServiceProcess;
using NLog;
using System.Timers;
using System.Configuration.Install;
using GUI.Infrastructure;
using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
using ElleLia.Common;

namespace KomnikatorService
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main()
		{
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] 
			{ 
				new PostScheduleService()
			};
			ServiceBase.Run(ServicesToRun);
		}
	}
}
