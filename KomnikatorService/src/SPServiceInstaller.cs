/*
 * Installer, run by the install tool, that registers the post-schedule service under the shared
 * name, runs it as LocalSystem and sets it to start at boot. It also starts the service right
 * after install and stops it before uninstall. Failures in those two steps are logged rather than
 * thrown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Configuration;
using NLog;

namespace KomnikatorService
{
	/// <summary>
	/// The installer that installs and uninstalls a windows service.
	/// </summary>
	[RunInstaller(true)]
	public class SPServiceInstaller : System.Configuration.Install.Installer
	{
		private readonly Logger RLogger = LogManager.GetCurrentClassLogger();
		private ServiceProcessInstaller processInstaller;
		private ServiceInstaller serviceInstaller;

		public SPServiceInstaller()
		{
			// Instantiate installers for process and services.
			processInstaller = new ServiceProcessInstaller();
			serviceInstaller = new ServiceInstaller();

			// LocalSystem needs no credentials, so the username and password stay null.
			processInstaller.Account = ServiceAccount.LocalSystem;
			processInstaller.Password = null;
			processInstaller.Username = null;


			// The service runs automatically when the system starts.
			serviceInstaller.StartType = ServiceStartMode.Automatic;

			// ServiceName must equal those on ServiceBase derived classes.
			serviceInstaller.ServiceName = ScheduleServiceName.ServiceName;

			// Add installers to installers collections.
			Installers.Add(serviceInstaller);
			Installers.Add(processInstaller);

			serviceInstaller.AfterInstall += ServiceInstaller_AfterInstall;
			serviceInstaller.BeforeUninstall += ServiceInstaller_BeforeUninstall;
		}

		private void ServiceInstaller_BeforeUninstall(object sender, InstallEventArgs e)
		{
			try
			{
				// The service is looked up by name among all installed services, so the stop is
				// skipped when no service with that name is registered.
				var servicesList = ServiceController.GetServices();
				try
				{
					if (servicesList != null && servicesList.Length > 0)
					{
						var komService = servicesList.FirstOrDefault(s => s.ServiceName == ScheduleServiceName.ServiceName);
						if (komService != null)
						{
							komService.Stop();
						}
					}
				}
				finally
				{
					if (servicesList != null)
					{
						foreach (var service in servicesList)
						{
							service.Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				RLogger.Log(LogLevel.Error, "Service BeforeUninstall", ex);
			}
		}

		private void ServiceInstaller_AfterInstall(object sender, InstallEventArgs e)
		{
			try
			{
				// Starting here makes the service run at once instead of waiting for the next
				// boot.
				using (ServiceController controller = new ServiceController(ScheduleServiceName.ServiceName))
				{
					controller.Start();
				}
			}
			catch (Exception ex)
			{
				RLogger.Log(LogLevel.Error, "Service AfterInstall", ex);
			}
		}

	}
}
