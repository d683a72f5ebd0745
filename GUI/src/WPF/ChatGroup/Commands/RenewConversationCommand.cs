/*
 * Reopens a stored conversation from a ConversationItemModel. If the current multi-group chat
 * already has the same name, Execute adds only the stored participants who are missing. Otherwise
 * it asks the group chat controller to renew the conversation with the stored name, participants
 * and history id.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;

    using CommunicationProviders.MultiGroupChat;

    using GUI.WPF.Chat;
    using GUI.WPF.ChatGroup.Model;

    #endregion

    public class RenewConversationCommand : ICommand, IDisposable {
        #region Fields

        private ConversationItemModel _conversationItemModel;

        #endregion Fields

        #region Constructors

        public RenewConversationCommand(ConversationItemModel conversationItemModel) {
            this._conversationItemModel = conversationItemModel;
        }

        #endregion Constructors

        #region Events

        private EventHandler _canExecuteChanged;

        public event EventHandler CanExecuteChanged {
            add { this._canExecuteChanged += value; }
            remove { this._canExecuteChanged -= value; }
        }

        #endregion Events

        #region Methods

        public bool CanExecute(object parameter) {
            return true;
        }

        public void Execute(object parameter) {
            // Matching is by chat name only, using case-sensitive string Equals.
            if (GroupChatManager.Instance.CurrentMultiGroupChat != null 
                && GroupChatManager.Instance.CurrentMultiGroupChat.ChatName.Equals(this._conversationItemModel.ConversationName)) {

                var currentParticipantsSet = new List<Participant>();
                foreach (var item in GroupChatManager.Instance.CurrentMultiGroupChat.Participants) {
                    currentParticipantsSet.Add((Participant)item);
                }

                List<Participant> participantsToAdd = this._conversationItemModel.Participants.ToList();

                // Drops every stored participant whose RepBuddy equals a RepBuddy already in the
                // chat. For example, if the chat holds A and B and the stored list is A, C, D,
                // only C and D are added.
                participantsToAdd.RemoveAll(item => currentParticipantsSet.Any(p => p.RepBuddy.Equals(item.RepBuddy)));
                ChatController.Instance.GChatController.AddParticipantsToGroupChat(participantsToAdd);
            }
            else {
                Guid guid;
                // If HistoryGuid is null or not a valid GUID, TryParse leaves guid as Guid.Empty,
                // which is the same value NewGroupChatCommand passes for a chat with no history.
                Guid.TryParse(this._conversationItemModel.HistoryGuid, out guid);
                ChatController.Instance.GChatController.RenewConversation(this._conversationItemModel.ConversationName, this._conversationItemModel.Participants.ToList<Participant>(), guid);
            }
        }

        public virtual void Dispose() {
            this._conversationItemModel = null;
        }

        #endregion Methods
    }
}
