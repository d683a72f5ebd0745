using System;
using GUI.WPF.Settings.ViewModel.Accounts;

namespace GUI.WPF.Settings.Infrastructure.Protocols
{
    /// <summary>
    /// A protocol that can be added in the settings: it holds an empty account of its kind.
    /// </summary>
    public class ProtocolItem : IDisposable
    {
        public ProtocolItem(AbstractAccount account)
        {
            Account = account;
        }

        public AbstractAccount Account { get; private set; }

        public string Name => Account.ProtocolName;

        public string IconPath => Account.IconPath;

        /// <summary>
        /// A new protocol item with a fresh empty account of the same kind
        /// </summary>
        public ProtocolItem Clone()
        {
            return new ProtocolItem(Account.Clone());
        }

        public override string ToString()
        {
            return Name;
        }

        public void Dispose()
        {
            Account.Dispose();
        }
    }
}
