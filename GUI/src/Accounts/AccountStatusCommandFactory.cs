using GUI.Accounts.Commanders;
using GUI.Infrastructure;
using NLog;
using GUI.Accounts.StatusFactories;
using ElleLia.Abstract;

namespace GUI.Accounts
{
    public class AccountStatusCommandFactory
    {
        private static AccountStatusCommandFactory _instance;
        private AccountsPresenceChanger _accountsPresenceChanger;
        private IStatusCommandFactory _komnicatorCommandFactory;
        private IStatusCommandFactory _sipStatusCommandFactory;
        private IStatusCommandFactory _skypeStatusCommandFactory;
        private IStatusCommandFactory _xmppStatusCommandFactory;
        private IStatusCommandFactory _gtalkStatusCommandFactory;
        private IStatusCommandFactory _twitterStatusCommandFactory;
        private IStatusCommandFactory _facebookStatusCommandFactory;
        private IStatusCommandFactory _lyncCommand;
        private IStatusCommandFactory _gpTimelineStatusCommandFactory;
        private IStatusCommandFactory _dropboxStatusCommandFactory;
        private IStatusCommandFactory _linkedinTimelineStatusCommandFactory;
        private IStatusCommandFactory _novellStatusCommandFactory;
        private IStatusCommandFactory _aimStatusCommand;
        private IStatusCommandFactory _groupWiseCommand;
        private IStatusCommandFactory _msExchangeCommand;
        private IStatusCommandFactory _salesforceCommand;
        private IStatusCommandFactory _icqCommand;


        public static AccountStatusCommandFactory Instance
        {
            get { return _instance ?? (_instance = new AccountStatusCommandFactory()); }
        }

        public AccountsPresenceChanger AccountsPresenceChanger
        {
            get
            {
                if (_accountsPresenceChanger == null)
                {
                    _accountsPresenceChanger = new AccountsPresenceChanger();
                }
                return _accountsPresenceChanger;
            }
        }

        public IStatusCommandFactory KomnicatorCommandFactory
        {
            get { return _komnicatorCommandFactory ?? (_komnicatorCommandFactory = new KomnicatorStatusCommands()); }
        }

        public IStatusCommandFactory SipStatusCommandFactory
        {
            get { return _sipStatusCommandFactory ?? (_sipStatusCommandFactory = new SipStatusCommands()); }
        }

        public IStatusCommandFactory SkypeStatusCommandFactory
        {
            get
            {
                return _skypeStatusCommandFactory ??
                       (_skypeStatusCommandFactory = new ImStatusCommands(new SkypeAccountCommander()));
            }
        }

        public IStatusCommandFactory XmppStatusCommandFactory
        {
            get
            {
                return _xmppStatusCommandFactory ??
                       (_xmppStatusCommandFactory = new ImStatusCommands(new XmppAccountCommander()));
            }
        }

        public IStatusCommandFactory GoogleTalkStatusCommandFactory
        {
            get
            {
                return _gtalkStatusCommandFactory ??
                       (_gtalkStatusCommandFactory = new ImStatusCommands(new GoogleTalkAccountCommander()));
            }
        }


        public IStatusCommandFactory TwitterStatusCommandFactory
        {
            get
            {
                return _twitterStatusCommandFactory ??
                       (_twitterStatusCommandFactory = new ImStatusCommands(new TwitterAccountCommander()));
            }
        }

        public IStatusCommandFactory FacebookStatusCommandFactory
        {
            get
            {
                return _facebookStatusCommandFactory ??
                       (_facebookStatusCommandFactory = new ImStatusCommands(new FacebookAccountCommander()));
            }
        }

        public IStatusCommandFactory LyncCommandFactory
        {
            get
            {
                return _lyncCommand ?? (_lyncCommand = new ImStatusCommands(new LyncAccountCommander()));
            }
        }

        public IStatusCommandFactory GPTimelineStatusCommandFactory
        {
            get
            {
                return _gpTimelineStatusCommandFactory ??
                       (_gpTimelineStatusCommandFactory = new ImStatusCommands(new GPTimelineAccountCommander()));
            }
        }

        public IStatusCommandFactory DropboxStatusCommanderFactory
        {
            get
            {
                return _dropboxStatusCommandFactory ??
                       (_dropboxStatusCommandFactory = new ImStatusCommands(new DropboxAccountCommander()));
            }
        }

        public IStatusCommandFactory LinkedinTimelineStatusCommandFactory
        {
            get
            {
                return _linkedinTimelineStatusCommandFactory ??
                       (_linkedinTimelineStatusCommandFactory =
                        new LinkedInStatusCommands(new LinkedinAccountCommander()));
            }
        }


        public IStatusCommandFactory NovellStatusCommandFactory
        {
            get
            {
                return _novellStatusCommandFactory ??
                       (_novellStatusCommandFactory = new ImStatusCommands(new NovellAccountCommander()));
            }
        }

        public IStatusCommandFactory AIMStatusCommandFactory
        {
            get
            {
                return _aimStatusCommand ?? (_aimStatusCommand = new ImStatusCommands(new AIMAccountCommander()));
            }
        }

        public IStatusCommandFactory GroupWiseCommandFactory
        {
            get
            {
                return _groupWiseCommand ?? (_groupWiseCommand = new ImStatusCommands(new GroupWiseAccontCommander()));
            }
        }

        public IStatusCommandFactory MsExchangeCommandFactory
        {
            get
            {
                return _msExchangeCommand ?? (_msExchangeCommand = new ImStatusCommands(new MsExchangeAccontCommander()));
            }
        }

        public IStatusCommandFactory SalesforceCommandFactory
        {
            get
            {
                return _salesforceCommand ??
                       (_salesforceCommand = new ImStatusCommands(new SalesforceAccountCommander()));
            }
        }

        public IStatusCommandFactory ICQCommandFactory
        {
            get
            {
                return _icqCommand ?? (_icqCommand = new ImStatusCommands(new ICQCommander()));
            }
        }
    }
}
