namespace GUI.WPF.MultiGroupChat.ViewModel
{
    using System.Collections.ObjectModel;
    using GUI.WPF.ChatGroup.ViewModel;
    using GUI.WPF.ViewModel;

    /// <summary>
    /// The group chat shown in the multi group chat window (one at a time) and the preview of a
    /// stored conversation.
    /// </summary>
    public class MultiGroupChatViewModel : ViewModelBase
    {
        private MultiGroupChatItemViewModel _selectedItem;

        public MultiGroupChatViewModel(PreviewParticipantsViewModel previewViewModel)
        {
            Preview = previewViewModel;
            Items = new ObservableCollection<MultiGroupChatItemViewModel>();
        }

        public PreviewParticipantsViewModel Preview { get; private set; }

        public ObservableCollection<MultiGroupChatItemViewModel> Items { get; private set; }

        public MultiGroupChatItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        public void SetDefaultSelectedItem()
        {
            if (SelectedItem == null || !Items.Contains(SelectedItem))
            {
                SelectedItem = Items.Count > 0 ? Items[0] : null;
            }
        }

        /// <summary>
        /// Stores the name and participants of the shown group chat as a conversation.
        /// </summary>
        public void SaveMultiGroupChat()
        {
            if (SelectedItem != null)
            {
                SelectedItem.Save();
            }
        }

        protected override void OnDispose()
        {
            Items.Clear();
            SelectedItem = null;
        }
    }
}
