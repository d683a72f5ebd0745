using System.Collections.ObjectModel;
using GUI.WPF.ViewModel;

namespace GUI.WPF.Chat.ViewModel
{
    /// <summary>
    /// The open one-to-one chats of the chat window and the one shown.
    /// </summary>
    public class ChatViewModel : ViewModelBase
    {
        private ChatItemViewModel _selectedItem;

        public ChatViewModel()
        {
            Items = new ObservableCollection<ChatItemViewModel>();
        }

        public ObservableCollection<ChatItemViewModel> Items { get; private set; }

        public ChatItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                if (_selectedItem != null)
                {
                    _selectedItem.NotifyVisibility = System.Windows.Visibility.Collapsed;
                }
                OnPropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Keeps the selection when it is still in the list, else selects the first chat.
        /// </summary>
        public void SetDefaultSelectedItem()
        {
            if (SelectedItem == null || !Items.Contains(SelectedItem))
            {
                SelectedItem = Items.Count > 0 ? Items[0] : null;
            }
        }
    }
}
