using System;
using System.Threading.Tasks;
using GarviDex.Service;
using GUI.Infrastructure;
using GUI.Synchronization.EventArgs;
using NLog;
using Timer = System.Timers.Timer;

namespace GUI.Synchronization
{
    /// <summary>
    /// Keeps the user's profile in step with the profile service: sends the local profile when it
    /// changed here, and hands on the stored one when the service holds a newer number (USN).
    /// </summary>
    public class ProfileSynchronizer
    {
        private const double RCheckInterval = 5 * 60 * 1000;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly GwtalkProfile _profile;
        private readonly Timer _timer;

        private ProfileSynchronizer(GwtalkProfile profile)
        {
            _profile = profile;
            _timer = new Timer(RCheckInterval);
            _timer.Elapsed += (sender, e) => Check();
        }

        public static ProfileSynchronizer Instance { get; private set; }

        public static void Init(GwtalkProfile profile)
        {
            Instance = new ProfileSynchronizer(profile);
        }

        public event EventHandler<ProfileArgs> Changed;

        public event EventHandler<ProfileErrorArgs> Error;

        public bool IsStarted { get; private set; }

        /// <summary>
        /// Starts the periodic check; sendFirst sends the local profile before anything is read.
        /// </summary>
        public void Start(bool sendFirst)
        {
            IsStarted = true;
            Task.Factory.StartNew(sendFirst ? (Action)Send : Check);
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
            IsStarted = false;
        }

        public void Save()
        {
            Task.Factory.StartNew(Send);
        }

        private void Send()
        {
            Run(sync =>
            {
                if (!sync.SendProfile(_profile.Profile))
                {
                    return false;
                }
                _profile.Profile.IsSynchronized = true;
                _profile.Save();
                return true;
            });
        }

        private void Check()
        {
            Run(sync =>
            {
                int usn;
                if (!sync.GetUSN(out usn))
                {
                    return false;
                }
                if (usn > _profile.Profile.USN)
                {
                    var stored = sync.GetProfile();
                    if (stored == null)
                    {
                        return false;
                    }
                    Changed?.Invoke(this, new ProfileArgs(stored));
                    return true;
                }
                if (!_profile.Profile.IsSynchronized && sync.SendProfile(_profile.Profile))
                {
                    _profile.Profile.IsSynchronized = true;
                    _profile.Save();
                }
                return true;
            });
        }

        private void Run(Func<SyncProfile, bool> action)
        {
            string error = null;
            try
            {
                var account = _profile.Profile.GWTalkAcc;
                using (var sync = new SyncProfile(account.UserID, account.Password))
                {
                    if (!action(sync))
                    {
                        error = "The profile service did not answer.";
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                error = ex.Message;
            }
            if (error != null)
            {
                Error?.Invoke(this, new ProfileErrorArgs(error));
            }
        }
    }
}
