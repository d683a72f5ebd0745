using System;
using System.Collections.ObjectModel;
using GUI.WPF.ViewModel;

namespace GUI.WPF.SearchContact
{
    /// <summary>
    /// A contact found by the main window's search: its name, with the part that matches the entry.
    /// </summary>
    public class FoundContact : ViewModelBase
    {
        public FoundContact(string displayName, long id)
        {
            DisplayName = displayName;
            Id = id;
            Items = new ObservableCollection<ContactSubItem>();
        }

        public string DisplayName { get; private set; }

        public long Id { get; private set; }

        public string HighLitedLetters { get; private set; }

        public ObservableCollection<ContactSubItem> Items { get; private set; }

        public void HighLiteLetter(string entry)
        {
            var name = DisplayName ?? String.Empty;
            var index = String.IsNullOrEmpty(entry) ? -1 : name.IndexOf(entry, StringComparison.OrdinalIgnoreCase);
            HighLitedLetters = index < 0 ? String.Empty : name.Substring(index, entry.Length);
            OnPropertyChanged("HighLitedLetters");
        }
    }

    /// <summary>
    /// The row under a found contact that opens the contact's actions.
    /// </summary>
    public class ContactSubItem
    {
    }
}
