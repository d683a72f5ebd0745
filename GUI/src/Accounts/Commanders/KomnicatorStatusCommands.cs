/*
 * Supplies the account commands for Komnicator status changes. The reconnect command is built on
 * first read and then cached, so every caller shares one KomnicatorCommand and its
 * network-availability subscription is made only once.
 */
using GUI.Accounts.StatusCommands;
using GUI.Accounts.StatusFactories;
using ElleLia.Enums;
using System;

namespace GUI.Accounts.Commanders
{
    internal class KomnicatorStatusCommands : IStatusCommandFactory
    {
        

        public ICommandAccount OnlineCommand
        {
            get
            {
                throw new NotImplementedException();
            }
            
        }

        public ICommandAccount OfflineCommand
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public ICommandAccount ReconnectCommand
        {
            get
            {
                // Lazy creation: the first read builds the command, and later reads return the
                // same instance from _reconnectCommand.
                return _reconnectCommand ?? (_reconnectCommand = new KomnicatorCommand());
            }
        }

        public ICommandAccount CorrelateCommand
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public ICommandAccount RemoveOldAccountsCommand
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public ICommandAccount GetChangePresenceCommand(EnuBuddyStatus status)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Holds the cached reconnect command. It stays null until ReconnectCommand is first read.
        /// </summary>
        private KomnicatorCommand _reconnectCommand;

        
    }
}
