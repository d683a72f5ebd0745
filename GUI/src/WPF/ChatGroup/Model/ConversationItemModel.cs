/*
 * Row model for one stored group-chat conversation in an editable grid. It wraps a Group_Chat_Name
 * record and exposes its name, history date range and participants, raising PropertyChanged for
 * bindings. Renaming follows the IEditableObject cycle: BeginEdit saves the name, CancelEdit
 * restores it, and EndEdit asks the user before writing the new name to storage on a background
 * task and reloading the record. Participants are reloaded from storage whenever the row becomes
 * selected, and only when chat history is enabled in the profile.
 */
namespace GUI.WPF.ChatGroup.Model
{
    using Localization = Locale.Localization;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows;
    using CommunicationProviders.MultiGroupChat;
    using CommunicationProviders.MultiGroupChat.Interface;
    using DataStore;
    using Locale;
    using NLog;
    using GUI.WPF.ChatGroup.Commands;
    using GUI.WPF.ChatGroup.Message;

    public class ConversationItemModel : IEditableObject, IDisposable, INotifyPropertyChanged
    {
        #region Private fields

        private static readonly Logger RLogger;

        static ConversationItemModel()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        #endregion Private fields

        #region Private fields

        /// <summary>
        /// True from BeginEdit until EndEdit or CancelEdit; a second BeginEdit cannot overwrite the
        /// backup while it is set.
        /// </summary>
        private bool _inEdit;
        private string _conversationName;
        private bool _isSelected;
        /// <summary>
        /// Name saved at BeginEdit, used to revert on cancel, empty input or a refused change;
        /// cleared to empty after EndEdit.
        /// </summary>
        private string _backUpConversationName;
        private ConversationDateModel _conversationDate;
        /// <summary>
        /// Backing record, replaced by the reloaded record after a successful rename.
        /// </summary>
        private Group_Chat_Name _groupChatNameItem;
        private DataStore.Operations.ContactListMethods _storage;

        #endregion Private fields

        #region notification region

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion notification region

        #region Properties

        public PreviewConversationCommand LoadPreviewConversationCommand { get; private set; }

        public RenewConversationCommand RenewConversationCommand { get; private set; }

        /// <summary>
        /// HistoryGuid and the rename path depend on this; a record without history gives an empty
        /// HistoryGuid.
        /// </summary>
        public bool HasHistory
        {
            get { return _groupChatNameItem.GChatHistory != null; }
        }

        public string HistoryGuid
        {
            get
            {
                if (!HasHistory)
                {
                    return string.Empty;
                }

                return _groupChatNameItem.GChatHistory.Guid;
            }
        }

        public long IdConversation { get { return _groupChatNameItem.Id; } }

        public string ConversationName
        {
            get
            {
                return _conversationName;
            }
            set
            {
                _conversationName = value;
                // Every assignment notifies, including reverts from CancelEdit or
                // SetNewGrpoupChatName, so the bound text follows the restored name.
                OnPropertyChanged(CGroupModelHelperString.ConversationName);
            }
        }

        public ObservableCollection<Participant> Participants { get; private set; }

        public ConversationDateModel ConversationDate
        {
            get { return _conversationDate; }
            private set { _conversationDate = value; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            // Only assigning true reloads participants and notifies; assigning false stores the
            // flag silently.
            set
            {
                _isSelected = value;
                if (value)
                {
                    LoadParticipants();
                    OnPropertyChanged(CGroupModelHelperString.IsSelected);
                }
            }
        }

        #endregion Properties

        #region Construction

        /// <summary>
        /// The record must not be null, as it is read at once. The name is copied once, so a later
        /// record reload does not change ConversationName. A record without history gets
        /// ConversationDateModel.UtcNow as its date.
        /// </summary>
        public ConversationItemModel(Group_Chat_Name groupChatNameItem)
        {


            _backUpConversationName = string.Empty;
            _groupChatNameItem = groupChatNameItem;
            _conversationName = groupChatNameItem.Name;
            Participants = new ObservableCollection<Participant>();
            _storage = DataStore.Operations.ContactListMethods.Instance;

            InitGroupChatDateStartEnd(groupChatNameItem.GChatHistory);

            this._inEdit = false;
            LoadPreviewConversationCommand = new PreviewConversationCommand(this);
            RenewConversationCommand = new RenewConversationCommand(this);
        }

        #endregion Construction

        #region Public

        /// <summary>
        /// True only when the storage delete returned without throwing; a null record or a logged
        /// storage exception gives false.
        /// </summary>
        public bool DeleteConversationNameFromDataBase()
        {
            bool ret = false;
            try
            {
                if (_groupChatNameItem == null)
                {
                    return ret;
                }
                _storage.GChatHistoryMap.DeleteConversation(_groupChatNameItem);
                ret = true;
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            return ret;
        }

        #region IEditableObject Members
        public void BeginEdit()
        {
            if (_inEdit) { return; }
            _inEdit = true;
            // Because of the guard above, repeated BeginEdit calls keep the first backup, so
            // CancelEdit returns to the name before the edit started.
            _backUpConversationName = ConversationName;
        }

        public void CancelEdit()
        {
            if (!_inEdit) { return; }
            _inEdit = false;
            ConversationName= _backUpConversationName;
        }

        /// <summary>
        /// _inEdit is cleared before saving, so the edit ends even if the rename throws. The catch
        /// only sees errors from the synchronous part, such as the prompt; the Task.Run body runs
        /// later on another thread.
        /// </summary>
        public void EndEdit()
        {
            if (!_inEdit) { return; }
            _inEdit = false;
            try
            {
                SetNewGrpoupChatName();
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            // Cleared after the rename decision so the next BeginEdit starts from a fresh backup.
            _backUpConversationName = string.Empty;

        }
        #endregion

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void Dispose()
        {
            _storage = null;
            if (LoadPreviewConversationCommand != null)
            {
                LoadPreviewConversationCommand = null;
            }
            if (RenewConversationCommand != null)
            {
                RenewConversationCommand = null;
            }

        }

        #endregion Public

        #region Private

        private void InitGroupChatDateStartEnd(GChatHistory gChatHistory)
        {
            if (gChatHistory == null)
            {
                _conversationDate = ConversationDateModel.UtcNow;
                return;
            }
            _conversationDate = new ConversationDateModel(gChatHistory.Start, gChatHistory.End);
        }

        /// <summary>
        /// Empty input is reverted first; e.g. editing "Team" to "" restores "Team", which then
        /// equals the backup and skips the prompt and save.
        /// </summary>
        private void SetNewGrpoupChatName()
        {
            if (string.IsNullOrEmpty(ConversationName))
            {
                ConversationName = _backUpConversationName;
            }

            // String.Equals here is ordinal and case-sensitive, so changing "team" to "Team"
            // counts as a rename and prompts.
            if (!ConversationName.Equals(_backUpConversationName))
            {
                string message = string.Format("{0} {1}?", Localization.GetString(CGroupModelHelperString.StrChange),
                    Localization.GetString(CGroupModelHelperString.StrChatName));

                // Any answer other than Yes reverts the name through the setter, which notifies
                // the view.
                MessageBoxResult result = MessageBox.Show(message, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (result != MessageBoxResult.Yes)
                {
                    ConversationName = _backUpConversationName;
                    return;
                }

                // The write and reload run on a thread-pool thread, so EndEdit returns before the
                // rename is stored. The lambda reads ConversationName when it runs, and the record
                // must have GChatHistory for its Id.
                Task.Run(() =>
                    {
                        _storage.GChatHistoryMap.ChangeGChatHistoryName(_groupChatNameItem.GChatHistory.Id, ConversationName);
                        UpdateStorageValues();
                    });
            }
        }

        /// <summary>
        /// Reloads the record by Id; a null result keeps the current record.
        /// </summary>
        private void UpdateStorageValues()
        {
            Group_Chat_Name item = _storage.GChatHistoryMap.UpdateGroup_Chat_NameValues(_groupChatNameItem.Id);

            if (item != null)
            {
                _groupChatNameItem = item;
            }
        }

        /// <summary>
        /// The collection is replaced rather than cleared and announced before filling, so bindings
        /// switch to the new empty collection and then see each Add.
        /// </summary>
        private void LoadParticipants()
        {
            // With chat history disabled nothing is reloaded and the previous participants stay.
            if (GUI.Infrastructure.GwtalkProfile.Instance.Profile.ChatHistory.Enabled)
            {
                try
                {
                    this.Participants = new ObservableCollection<Participant>();
                    OnPropertyChanged("Participants");
                    var parts = _storage.GChatHistoryMap.GetGroupChatParticipants(_groupChatNameItem.Id);
                    ElleLia.Enums.BuddyType bt;
                    foreach (var ppt in parts)
                    {
                        // Enum.ToObject does not validate, so a stored type Id with no BuddyType
                        // member becomes an unnamed enum value.
                        bt = (ElleLia.Enums.BuddyType)Enum.ToObject(typeof(ElleLia.Enums.BuddyType), ppt.Buddy_Types.Id);
                        this.Participants.Add(new Participant(ppt.Buddy, bt, ppt.Display_Name));
                    }
                }
                catch (Exception e)
                {
                    // A storage failure leaves the new collection empty or partly filled; the
                    // error is only logged.
                    RLogger.Log(LogLevel.Error, e);
                }
            }
        }

        #endregion Private
    }
}
