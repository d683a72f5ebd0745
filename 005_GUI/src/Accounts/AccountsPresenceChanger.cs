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
