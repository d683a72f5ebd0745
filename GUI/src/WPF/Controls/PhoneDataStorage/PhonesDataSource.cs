using System;
using System.Threading.Tasks;
using GUI.WPF.Controls.PhoneDataStorage.Args;
using NLog;

namespace GUI.WPF.Controls.PhoneDataStorage
{
    /// <summary>
    /// Searches the contacts with numbers in the background and reports the result of the latest entry.
    /// </summary>
    public class PhonesDataSource
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly IPhoneStorage _storage;
        private string _lastEntry;

        public PhonesDataSource()
            : this(new PhoneStorage())
        {
        }

        public PhonesDataSource(IPhoneStorage storage)
        {
            _storage = storage;
        }

        public event EventHandler OnStart;

        public event EventHandler<FoundContactsArgs> OnComplited;

        public event EventHandler<FoundContactsArgs> SearchingComplited;

        public void GetPhonesByEntry(string entry)
        {
            _lastEntry = entry;
            OnStart?.Invoke(this, EventArgs.Empty);
            Task.Factory.StartNew(() => Search(entry));
        }

        private void Search(string entry)
        {
            FoundContactsArgs args;
            try
            {
                args = new FoundContactsArgs(_storage.FindContcts(entry), entry);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                args = new FoundContactsArgs(null, entry);
            }
            if (entry != _lastEntry)
            {
                return;
            }
            OnComplited?.Invoke(this, args);
            SearchingComplited?.Invoke(this, args);
        }
    }
}
