/*
 * Owns the account list and the protocol list behind the settings view. Adding an account attaches
 * edit and delete commands to it, and both commands point back to this controller. Removing a SIP
 * account makes sure another SIP account becomes the default if no default remains. Reading
 * Protocols returns clones of the stored items. Dispose disposes every account and protocol item.
 */
using GUI.WPF.Settings.Commands;
using GUI.WPF.Settings.ViewModel.Accounts;
using System;
using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Infrastructure.Protocols;
using System.Collections.ObjectModel;

namespace GUI.WPF.Settings.Infrastructure
{
    public class AccountController : IDisposable
    {
        private AccountList _accounts;
        private ProtocolList _protocols;

        public AccountController()
        {
            _accounts = new AccountList();
            _protocols = new ProtocolList();
            _accounts = new AccountList();
            _protocols = new ProtocolList();
        }
        /// <summary>
        /// Учетные записи
        /// </summary>
        public ObservableCollection<AbstractAccount> Accounts { get { return _accounts; } }
        /// <summary>
        /// Словарь доступных протоколов
        /// </summary>
        public IEnumerable<ProtocolItem> Protocols
        {
            get
            {
                // Each read builds a new list from Clone() of every stored protocol, so it
                // allocates on every access.
                return _protocols.Select(protocol => protocol.Clone()).ToList();
            }
        }
        /// <summary>
        /// Добавить учетную запись
        /// </summary>
        public void AddAccount(AbstractAccount account)
        {
            //Добавить команду редактирования
            account.EditCommand = new EditAccountCommand(new EditPresenter(this), account);
            //Добавить команду удаления
            account.DeleteCommand = new DeleteAccountCommand(account, this);
            // The commands are attached before Add, so anything watching the collection only ever
            // sees accounts that already have both commands.
            _accounts.Add(account);
        }

        /// <summary>
        /// Добавляет коллекцию учетных записей
        /// </summary>
        public void AddRangeAccounts(IEnumerable<AbstractAccount> accounts)
        {
            foreach (var item in accounts)
            {
                // Goes through AddAccount so that every account in the range receives its
                // commands.
                AddAccount(item);
            }
        }

        public void AddRangeProtocols(IEnumerable<ProtocolItem> protocols)
        {
            // Protocols are stored as given; cloning happens only when they are read through
            // Protocols.
            _protocols.AddRange(protocols);
        }

        /// <summary>
        /// Удалить учетную запись
        /// </summary>
        public void RemoveAccount(AbstractAccount account)
        {
            _accounts.Remove(account);
            // Only removing a SIP account triggers the default check; other kinds of account leave
            // the default flags untouched.
            var sipAccount = account as SipAccount;
            if (sipAccount != null)
            {
                // If another SIP account is still marked default, nothing changes. Otherwise the
                // first remaining SIP account in list order becomes the default. For example,
                // removing the default A from [A, B, C] makes B the default, and removing the last
                // SIP account leaves no default.
                var defaultAccount = _accounts.OfType<SipAccount>().FirstOrDefault(a => a.IsDefault);
                if (defaultAccount == null)
                {
                    defaultAccount = _accounts.OfType<SipAccount>().FirstOrDefault();
                    if( defaultAccount!=null)
                        defaultAccount.IsDefault = true;
                }
            }
        }

        public void Dispose()
        {
            // The lists are not cleared, so after Dispose both collections still hold the disposed
            // objects.
            foreach (var account in _accounts)
            {
                account.Dispose();
            }

            foreach (var item in _protocols)
            {
                item.Dispose();
            }
        }
    }
}
