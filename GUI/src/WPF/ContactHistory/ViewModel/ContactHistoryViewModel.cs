using System;
using System.Data;
using System.Windows.Input;
using DataStore.Operations;
using GUI.WPF.Commands;
using GUI.WPF.ContactHistory.Args;
using GUI.WPF.ContactHistory.Commands;
using GUI.WPF.ViewModel;

namespace GUI.WPF.ContactHistory.ViewModel
{
    /// <summary>
    /// The whole history of one contact, or that of the last week; it is read again when the store
    /// adds to the contact's history or a change is requested for it.
    /// </summary>
    public class ContactHistoryViewModel : ViewModelBase
    {
        private const int RWeekDays = 7;

        private readonly long _contactId;
        private readonly ContactListMethods _storage;
        private readonly ContactHistoryDataReciever _reciever;
        private DataView _history;
        private bool _weekOnly;

        public ContactHistoryViewModel(long contactId)
        {
            _contactId = contactId;
            _storage = ContactListMethods.Instance;
            WeekSelectedCommand = new WeekSelectedCommand(this);
            AllSelectedCommand = new RelayCommand(o => SelectAllFilter());
            _reciever = new ContactHistoryDataReciever();
            _reciever.NewTextRecieved += OnNewTextRecieved;
            _storage.HistoryMap.HistoryAddEvent += OnHistoryAdded;
            Load();
        }

        public ICommand WeekSelectedCommand { get; private set; }

        public ICommand AllSelectedCommand { get; private set; }

        public DataView History
        {
            get { return _history; }
            private set
            {
                _history = value;
                OnPropertyChanged("History");
            }
        }

        public void SelectWeekFilter()
        {
            _weekOnly = true;
            Load();
        }

        public void SelectAllFilter()
        {
            _weekOnly = false;
            Load();
        }

        private void Load()
        {
            DataTable table = _weekOnly
                ? _storage.HistoryMap.GetHistoryForContactPeriod(_contactId, DateTime.Now.AddDays(-RWeekDays), DateTime.Now)
                : _storage.HistoryMap.GetHistoryForContact(_contactId);
            History = table == null ? null : table.DefaultView;
        }

        private void OnNewTextRecieved(object sender, HistoryChangeRequest e)
        {
            if (e.ContactId == _contactId)
            {
                Invoke(Load);
            }
        }

        private void OnHistoryAdded(long idContact)
        {
            if (idContact == _contactId)
            {
                Invoke(Load);
            }
        }

        protected override void OnDispose()
        {
            _reciever.NewTextRecieved -= OnNewTextRecieved;
            _storage.HistoryMap.HistoryAddEvent -= OnHistoryAdded;
        }
    }
}
