/*
 * Windows service that checks for scheduled posts on a timer. OnStart creates the timer, and each
 * tick walks the user names and points the shared folder assigner at each user. For each user it
 * builds a watcher that does the posting in its constructor, then calls Dispose to take the
 * accounts offline. OnStop halts the timer.
 */
using System;
using System.ServiceProcess;
using GUI;
using DataStore;
using NLog;
using GUI.Infrastructure;
using GUI.Enums;
using GUI.Accounts;
using GUI.Accounts.StatusFactories;
using System.Timers;
using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
using ElleLia.Common;

namespace KomnikatorService
{
	public class PostScheduleService : ServiceBase
	{
		private Timer _timer;
		private readonly object _timerLock = new object();
		private bool _stopping;
		private readonly Logger RLogger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Poll interval in milliseconds: 60000 ms is one minute.
		/// </summary>
		protected int WaitTimeForCheckDB = 60000;
		private UsersSystemFolders _usersFoldersAssigner = UsersSystemFolders.InstanceForService;

		public PostScheduleService()
		{
			ServiceName = ScheduleServiceName.ServiceName;
			CanStop = true;
			CanPauseAndContinue = false;
			AutoLog = true;
		}

		protected override void OnStart(string[] args)
		{
			_stopping = false;
			_timer = new Timer(WaitTimeForCheckDB);
			_timer.Elapsed += CheckUsersForScheduledPosts;
			_timer.AutoReset = true;
			_timer.Enabled = true;

			RLogger.Log(LogLevel.Info, "Service has been started");
		}


		protected virtual void CheckUsersForScheduledPosts(object sender, ElapsedEventArgs e)
		{
			// Disabling the timer stops ticks from overlapping. Re-enabling it in finally restarts
			// the full interval, so the next check starts one minute after this one ends, even
			// after an error, unless the service is stopping.
			_timer.Enabled = false;
			try
			{
				foreach (string userName in _usersFoldersAssigner.UserNamesWithKomnicatorData)
				{
					// The user must be set before the watcher is created, because the watcher's
					// whole check runs inside its constructor.
					_usersFoldersAssigner.CurrentUserName = userName;
					RLogger.Log(LogLevel.Info, "Set userName with Komnicator data to {0}", _usersFoldersAssigner.CurrentUserName);
					var dataWatcher = new UsersScheduledPostsWatcher();
					dataWatcher.Dispose();
				}

			}
			catch (Exception ex)
			{
				RLogger.Log(LogLevel.Error, "Has error {0}", ex);
			}
			finally
			{
				lock (_timerLock)
				{
					if (!_stopping)
						_timer.Enabled = true;
				}
			}

		}

		public bool TimerStateForTesting
		{
			get
			{
				return _timer.Enabled;
			}
		}


		protected override void OnStop()
		{
			lock (_timerLock)
			{
				_stopping = true;
				_timer.Stop();
			}
			RLogger.Log(LogLevel.Info, "Service has been stopped");
		}
	}
}
