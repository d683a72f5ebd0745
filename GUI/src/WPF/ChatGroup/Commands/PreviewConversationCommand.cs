namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Linq;
    using System.Windows.Input;

    using CommunicationProviders.MultiGroupChat;

    using GUI.WPF.Chat;
    using GUI.WPF.ChatGroup.Model;

    #endregion

    /// <summary>
    /// Opens the stored conversation as a preview group chat with its saved participants.
    /// </summary>
    public class PreviewConversationCommand : ICommand, IDisposable {
        private ConversationItemModel _conversationItemModel;

        public PreviewConversationCommand(ConversationItemModel conversationItemModel) {
            this._conversationItemModel = conversationItemModel;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public bool CanExecute(object parameter) {
            return this._conversationItemModel != null;
        }

        public void Execute(object parameter) {
            Guid guid;
            Guid.TryParse(this._conversationItemModel.HistoryGuid, out guid);
            ChatController.Instance.GChatController.LoadPreview(this._conversationItemModel.ConversationName, this._conversationItemModel.Participants.ToList<Participant>(), guid);
        }

        public void Dispose() {
            this._conversationItemModel = null;
        }
    }
}
