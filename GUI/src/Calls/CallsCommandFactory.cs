using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationProviders.Interfaces;
using GarviDex.Objects;
using GUI.Accounts;
using GUI.Calls.Factory;
using GUI.Enums;
using GUI.Infrastructure;

namespace GUI.Calls
{
    /// <summary>
    /// The call commands of the main window, the contact list and the history windows: SIP calls
    /// go through SipGod, Skype calls through SkypeGod, both handed in by Init once they exist.
    /// </summary>
    public class CallsCommandFactory
    {
        private static readonly CallsCommandFactory RInstance = new CallsCommandFactory();

        private readonly SipCallProvider _sipProvider = new SipCallProvider();
        private readonly SkypeCallProvider _skypeProvider = new SkypeCallProvider();

        private CallsCommandFactory()
        {
            SipCallCommadFactory = new CallCommandFactory(_sipProvider);
            SkypeCallCommandFactory = new CallCommandFactory(_skypeProvider);
        }

        public static CallsCommandFactory Instance
        {
            get { return RInstance; }
        }

        public CallCommandFactory SipCallCommadFactory { get; private set; }

        public CallCommandFactory SkypeCallCommandFactory { get; private set; }

        public void Init(SipGod sipGod, SkypeGod skypeGod)
        {
            _sipProvider.God = sipGod;
            _skypeProvider.God = skypeGod;
        }
    }

    public class CallCommandFactory
    {
        public CallCommandFactory(CallProvider provider)
        {
            Provider = provider;
            Call = new CallCommand(provider);
        }

        public CallProvider Provider { get; private set; }

        public CallCommand Call { get; private set; }
    }

    public class CallCommand : ICallCommand
    {
        private readonly CallProvider _provider;

        public CallCommand(CallProvider provider)
        {
            _provider = provider;
        }

        public void Execute(string displayName, string address, long contactId, VoIPType type)
        {
            if (String.IsNullOrEmpty(address))
            {
                _provider.OnMessage(Locale.Localization.GetString("Error"));
                return;
            }
            _provider.Call(new RemoteContact(address, displayName) { Id = contactId }, type);
        }
    }

    /// <summary>
    /// Places calls of one kind and asks the window, through its events, what the call needs.
    /// </summary>
    public abstract class CallProvider
    {
        public event EventHandler<CallMessageArgs> Message = delegate { };

        public event EventHandler<SelectionSipAccountArgs> SelectionSipAccount = delegate { };

        public event EventHandler<CallTransferMessageArgs> CallTransfering = delegate { };

        public event EventHandler<CallRecordArgs> SelectionRecordLine = delegate { };

        public abstract void Call(RemoteContact contact, VoIPType type);

        internal void OnMessage(string message)
        {
            Message(this, new CallMessageArgs(message));
        }

        protected string OnSelectionSipAccount(List<TorbeLioSip> accounts)
        {
            var args = new SelectionSipAccountArgs(accounts);
            SelectionSipAccount(this, args);
            return args.AccountID;
        }
    }

    public class SipCallProvider : CallProvider
    {
        public SipGod God { get; set; }

        public override void Call(RemoteContact contact, VoIPType type)
        {
            if (God == null)
            {
                OnMessage(Locale.Localization.GetString("SIP"));
                return;
            }
#pragma warning disable 612
            var accounts = GwtalkProfile.Instance.Profile.Sip.Where(a => a.Enabled).ToList();
#pragma warning restore 612
            if (accounts.Count > 1)
            {
                var accountId = OnSelectionSipAccount(accounts);
                if (String.IsNullOrEmpty(accountId))
                {
                    return;
                }
                var account = accounts.First(a => String.Format("{0}@{1}", a.UserID, a.Host) == accountId);
                God.SetCurrentAccount(account.UserID, account.Host);
            }
            God.CallTo(contact);
        }
    }

    public class SkypeCallProvider : CallProvider
    {
        public SkypeGod God { get; set; }

        public override void Call(RemoteContact contact, VoIPType type)
        {
            if (God == null || !God.IsInited)
            {
                OnMessage(Locale.Localization.GetString("Error"));
                return;
            }
            God.CallTo(contact);
        }
    }
}
