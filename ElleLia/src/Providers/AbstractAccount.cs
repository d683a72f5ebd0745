/*
 * Base account that stores connection settings and a one-shot delay gating notifications about
 * marked contacts. Construction stores the settings and starts a 60-second timer, which leaves
 * CanNotify false. When the timer fires once, it sets CanNotify.
 * StartNotificationMarkedContactsTimer begins the cycle again, while Stop disables the timer
 * without touching the flag.
 */
using System.Threading;

using ElleLia.Enums;

namespace ElleLia.Providers
{
    public abstract class AbstractAccount : IAccount
    {
        /// <summary>
        /// 60000 ms, so CanNotify becomes true about 60 s after the timer starts.
        /// </summary>
        private const double ALLOW_NOTIFY_MARKED_CONTACTS_IN = 60000.0f;
        private System.Timers.Timer _markedContactsNotifyTimer;

        public EnuProtocols ProtocolType
        {
            get;
            protected set;
        }

        public virtual string AuthName
        {
            get;
            set;
        }

        public virtual string Password
        {
            get;
            protected set;
        }

        public virtual string Domain
        {
            get;
            protected set;
        }

        public int Port
        {
            get;
            protected set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public bool Default
        {
            get;
            set;
        }

        public abstract string ProtocolName
        {
            get;
        }

        public bool CanNotify
        {
            get;
            private set;
        }

        protected AbstractAccount(EnuProtocols protocol, string authName, string password,
            string domain, int port, string displayName)
        {
            ProtocolType = protocol;

            AuthName = authName;
            Password = password;
            Domain = domain;
            Port = port;

            DisplayName = displayName;

            _markedContactsNotifyTimer = new System.Timers.Timer(ALLOW_NOTIFY_MARKED_CONTACTS_IN);
            // With AutoReset off the timer fires once per start, so CanNotify turns true once and
            // stays true until the timer is started again.
            _markedContactsNotifyTimer.AutoReset = false;
            _markedContactsNotifyTimer.Elapsed += MarkedContactsNotifyTimer_Elapsed;

            StartNotificationMarkedContactsTimer();
        }

        /// <summary>
        /// Chains to the protected constructor, so the timer is already running when Default is
        /// assigned.
        /// </summary>
        public AbstractAccount(EnuProtocols protocol, string authName, string password,
            string domain, int port, string displayName, bool defaultAcc)
            : this(protocol, authName, password, domain, port, displayName)
        {
            Default = defaultAcc;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread when no SynchronizingObject
        /// is set.
        /// </summary>
        private void MarkedContactsNotifyTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CanNotify = true;
        }

        public void StartNotificationMarkedContactsTimer()
        {
            _markedContactsNotifyTimer.Enabled = true;
            // The flag is cleared after the timer is enabled, so callers read false until Elapsed
            // fires.
            CanNotify = false;
        }

        public void StopNotificationMarkedContactsTimer()
        {
            // CanNotify is left as it is: false if the timer had not fired yet, true if it had.
            _markedContactsNotifyTimer.Enabled = false;
        }

        public abstract EnuBuddyStatus Status
        {
            get;
            set;
        }
    }
}
