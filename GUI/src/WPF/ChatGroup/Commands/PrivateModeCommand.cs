/*
 * Opens a one-to-one chat with one participant of a group chat. If the participant already has a
 * BaseChat, Execute marks it as an IM chat, creates its window and selects it in the chat
 * controller. Otherwise InitChat looks up the buddy in the contact list and runs an open-chat
 * command built by the ChatCommandsFactory. The constructor creates that factory and binds it to
 * the LibPurple provider, and Dispose drops the participant reference.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Windows.Input;

    using CommunicationProviders;
    using CommunicationProviders.MultiGroupChat;

    using ContactListControls.Actions;
    
    using GUI.ChatManagement;
    using GUI.WPF.MultiGroupChat.ViewModel;

    using ElleLia.Enums;

    #endregion

    public class PrivateModeCommand : ICommand, IDisposable {
        #region Fields

        private ParticipantViewModel _participant;

        private ChatCommandsFactory _chatCommands;

        #endregion Fields

        #region Constructors

        public PrivateModeCommand(ParticipantViewModel participant) {
            this._participant = participant;
            this.ChatCommands = new ChatCommandsFactory();
            // This is set in the constructor, before any Execute call can reach InitChat's use of
            // the factory.
            this.ChatCommands.PurpleProvider = ProviderFactory.LibPurpleProvider;
        }

        #endregion Constructors

        #region Events

        private EventHandler _canExecuteChanged;

        public event EventHandler CanExecuteChanged {
            add { this._canExecuteChanged += value; }
            remove { this._canExecuteChanged -= value; }
        }

        #endregion Events

        #region Properties

        public ChatCommandsFactory ChatCommands {
            get { return _chatCommands; }
            set { _chatCommands = value; }
        }

        #endregion Properties

        #region Methods

        public bool CanExecute(object parameter) {
            return true;
        }

        public void Execute(object parameter) {
            if (this._participant.BaseChat == null) {
                this.InitChat();
            }
            else {
                this._participant.BaseChat.ImChatCreated = true;
                GroupChatManager.Instance.CreateChatWindow(this._participant.BaseChat);
                WPF.Chat.ChatController.Instance.SetSelectedItem(this._participant.BaseChat);
            }
        }

        public void Dispose() {
            this._participant = null;
        }

        #endregion Methods

        #region Others

        private void InitChat() {
            // The participant stores its buddy type as a raw value. Enum.ToObject converts it to
            // BuddyType without a range check, so an undefined value passes through unchanged.
            BuddyType buddyType = (BuddyType)Enum.ToObject(typeof (BuddyType), this._participant.BuddyType);
            var buddy = DataStore.Operations.ContactListMethods.Instance.GetBuddy(this._participant.BuddyId, buddyType, true);
            // An unknown buddy ends the command silently, and no chat is opened.
            if (buddy == null) return;
            
            var accountID = DataStore.Operations.ContactListMethods.Instance.PresenceMap.GetAccountID(buddy.Contact.Id, buddy);
            var oia = new EventRequestOpenChatArgs(buddy.Contact.Id, buddy.Contact.Display_Name, buddy.buddy1, accountID, buddyType, false);
            ChatCommands.GetOpenChatCommand(oia).Execute();
        }

        #endregion Others
    }
}
