using System.Collections.Generic;
using ElleLia.Enums;
using System.Windows;
using GUI.Infrastructure;
using NLog;
using System.Windows.Controls;
using GUI.Accounts.StatusFactories;

namespace GUI.Accounts
{
    public class AccountsPresenceChanger
    {
        protected List<IStatusCommandFactory> _listOfAllCommandFactories;
        private readonly AccountStatusCommandFactory _statusCommandFactory;

        /// <summary>
        /// Every account kind whose presence the main window changes at once; the Komnicator account has its own command.
        /// </summary>
        public AccountsPresenceChanger()
        {
            _statusCommandFactory = AccountStatusCommandFactory.Instance;
            _listOfAllCommandFactories = new List<IStatusCommandFactory>
            {
                _statusCommandFactory.SipStatusCommandFactory, _statusCommandFactory.SkypeStatusCommandFactory,
                _statusCommandFactory.XmppStatusCommandFactory, _statusCommandFactory.GoogleTalkStatusCommandFactory,
                _statusCommandFactory.TwitterStatusCommandFactory, _statusCommandFactory.FacebookStatusCommandFactory,
                _statusCommandFactory.LyncCommandFactory, _statusCommandFactory.GPTimelineStatusCommandFactory,
                _statusCommandFactory.DropboxStatusCommanderFactory, _statusCommandFactory.LinkedinTimelineStatusCommandFactory,
                _statusCommandFactory.NovellStatusCommandFactory, _statusCommandFactory.AIMStatusCommandFactory,
                _statusCommandFactory.GroupWiseCommandFactory, _statusCommandFactory.MsExchangeCommandFactory,
                _statusCommandFactory.SalesforceCommandFactory, _statusCommandFactory.ICQCommandFactory
            };
        }

        public void ChangeAllAccountsStatus(EnuBuddyStatus imStatus)
        {
            _listOfAllCommandFactories.ForEach(a =>
            {
                if (a != null)
                {
                    var command = a.GetChangePresenceCommand(imStatus);
                    command.Execute();
                }
            });
        }

        public void ReconnectAll()
        {
            _listOfAllCommandFactories.ForEach(a =>
                           {
                               if (a != null)
                               {
                                   var reconnectAccountsCommand = a.ReconnectCommand;
                                   reconnectAccountsCommand.Execute();
                               }
                           });
        }
    }
}
