using System.Threading;
using GUI.WPF.CommunicationCheck.Model;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    /// <summary>
    /// A check of one account on its own thread: Execute sets the account's states and raises the completed event.
    /// </summary>
    public abstract class BaseCheckThread : ICheckThread
    {
        protected readonly AccountCommunicationCheck _account;
        private Thread _thread;

        protected BaseCheckThread(AccountCommunicationCheck account)
        {
            _account = account;
        }

        public event CommunicationCheckCompleted CommunicationCheckCompletedEvent;

        public bool ThreadRunning { get; protected set; }

        protected bool IsKomnicatorAccountValid
        {
            get { return GUI.Infrastructure.GwtalkProfile.Instance.IsKomnicatorAccountValid; }
        }

        protected abstract void Execute();

        public void Start()
        {
            ThreadRunning = true;
            _thread = new Thread(Execute) { IsBackground = true, Name = GetType().Name };
            _thread.Start();
        }

        public void Stop()
        {
            ThreadRunning = false;
            CommunicationCheckCompletedEvent = null;
            if (_thread != null && _thread.IsAlive && _thread != Thread.CurrentThread)
            {
                _thread.Abort();
            }
        }

        protected void SendCompletedEvent()
        {
            CommunicationCheckCompleted handler = CommunicationCheckCompletedEvent;
            if (handler != null)
            {
                handler(this, new CommunicationCheckArgs(_account));
            }
        }

        protected void SetSingleState(string title, string description, CommunicationCheckStatus status)
        {
            CommunicationCheckState accountState = new CommunicationCheckState();
            accountState.SetState(title, description, status);
            _account.State = new System.Collections.Generic.List<CommunicationCheckState> { accountState };
            ThreadRunning = false;
            SendCompletedEvent();
        }
    }
}
