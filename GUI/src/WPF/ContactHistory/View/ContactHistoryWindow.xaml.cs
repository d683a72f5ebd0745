using System;
using System.Collections.Generic;
using GUI.WPF.ContactHistory.ViewModel;
using Locale;

namespace GUI.WPF.ContactHistory.View
{
    /// <summary>
    /// The history of one contact; one window a contact, kept in OpenedHistoryWindows while open.
    /// </summary>
    public partial class ContactHistoryWindow
    {
        public static readonly Dictionary<long, ContactHistoryWindow> OpenedHistoryWindows = new Dictionary<long, ContactHistoryWindow>();

        private readonly long _contactId;
        private readonly ContactHistoryViewModel _viewModel;

        public ContactHistoryWindow(long contactId)
        {
            InitializeComponent();
            _contactId = contactId;
            Title = Localization.GetString("View history");
            _viewModel = new ContactHistoryViewModel(contactId);
            DataContext = _viewModel;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            OpenedHistoryWindows.Remove(_contactId);
            _viewModel.Dispose();
        }
    }
}
