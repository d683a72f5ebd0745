using System.Collections.Generic;
using System.Net;
using ElleLia.EventArguments;
using GUI.WPF.CommunicationCheck.Model;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    /// <summary>
    /// Check of a mail server account (GroupWise, Exchange): the subclass starts the check and the result comes
    /// through AccountCheckCompletedEvent or SendFailEvent.
    /// </summary>
    internal abstract class EmailAccountCheckThread : BaseCheckThread
    {
        protected readonly WebProxy _proxy;
        protected readonly List<CommunicationCheckState> _accountStateList = new List<CommunicationCheckState>();
        protected string _failMsg = string.Empty;
        protected volatile bool _receivedPingResult;

        protected EmailAccountCheckThread(AccountCommunicationCheck account, WebProxy proxy)
            : base(account)
        {
            _proxy = proxy;
            ThreadRunning = false;
        }

        protected override void Execute()
        {
            _receivedPingResult = false;
            CheckAccountConnection();
        }

        protected abstract void CheckAccountConnection();

        protected void SendFailEvent(string errorMessage)
        {
            _receivedPingResult = true;
            CommunicationCheckState accountState = new CommunicationCheckState();
            accountState.SetState(_failMsg, errorMessage, CommunicationCheckStatus.FAIL);
            _accountStateList.Add(accountState);
            _account.State = _accountStateList;
            ThreadRunning = false;
            SendCompletedEvent();
        }

        protected void SendSuccessEvent(string description)
        {
            _receivedPingResult = true;
            CommunicationCheckState accountState = new CommunicationCheckState();
            accountState.SetState(_failMsg, description, CommunicationCheckStatus.OK);
            _accountStateList.Add(accountState);
            _account.State = _accountStateList;
            ThreadRunning = false;
            SendCompletedEvent();
        }

        protected void AccountCheckCompletedEvent(object sender, EmailConnectEventArgs e)
        {
            if (e.Success)
            {
                SendSuccessEvent(Locale.Localization.GetString("CommunicationCheckStateDescr.ConnectOk"));
            }
            else
            {
                SendFailEvent(e.LoginResult);
            }
        }
    }
}
