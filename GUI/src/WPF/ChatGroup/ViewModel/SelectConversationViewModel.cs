/*
 * Lists the stored group chat names as ConversationItemModel entries in a ListCollectionView,
 * which the constructor builds once from the group chat history map of
 * ContactListMethods.Instance. One conversation at a time is tracked as selected, and each item's
 * IsSelected flag is kept in step with it. A selection change also makes the delete command
 * re-query CanExecute. OnDispose releases both commands and every conversation item, then drops
 * its references.
 */
namespace GUI.WPF.ChatGroup.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Data;
    using System.Windows.Input;

    using DataStore.Operations;

    using GUI.WPF.ChatGroup.Commands;
    using GUI.WPF.ChatGroup.Model;
    using GUI.WPF.ViewModel;
    using NLog;

    public class SelectConversationViewModel : ViewModelBase
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private ConversationItemModel _conversationSelectedItem;

        private ContactListMethods _storage;

        public DeleteSelectedConversationCommand DeleteSelectedConversationCommand { get; private set; }

        public ListCollectionView ConversationView { get; private set; }

        /// <summary>
        /// Returns false for an empty history; it counts what the view exposes.
        /// </summary>
        public bool ConversationsHasItems { get {
            return ConversationView.Count > 0;
        } }

        public ConversationItemModel ConversationSelectedItem
        {
            get
            {
                return _conversationSelectedItem;
            }
            set
            {
                // Clearing the old item first keeps at most one item flagged by this setter.
                // Assigning null only deselects, and reassigning the same item leaves it selected.
                if (_conversationSelectedItem != null)
                {
                    _conversationSelectedItem.IsSelected = false;
                }

                _conversationSelectedItem = value;
                if (_conversationSelectedItem != null)
                {
                    _conversationSelectedItem.IsSelected = true;
                }

                // The command is null once OnDispose has run.
                if (DeleteSelectedConversationCommand != null)
                {
                    DeleteSelectedConversationCommand.RaiseCanExecuteChanged();
                }

                OnPropertyChanged("ConversationSelectedItem");
            }
        }

        public ICommand NewGroupChatCommand { get; set; }

        public SelectConversationViewModel()
        {
            // The delete command exists before the list is loaded, so the selection setter can
            // notify it.
            this.DeleteSelectedConversationCommand = new DeleteSelectedConversationCommand(this);
            _storage = ContactListMethods.Instance;
            InitConversations();
        }

        private void InitConversations()
        {
            List<DataStore.Group_Chat_Name> chatNames = _storage.GChatHistoryMap.GetGroupChatNames();
            List<ConversationItemModel> itemsList = new List<ConversationItemModel>();

            foreach (DataStore.Group_Chat_Name chatName in chatNames)
            {
                itemsList.Add(new ConversationItemModel(chatName));
            }

            // The view wraps this newly built list, so later changes in storage are not shown
            // until a new view model is created.
            this.ConversationView = new ListCollectionView(itemsList);
        }

        protected override void OnDispose()
        {
            if (IsDisposed == false)
            {
                if (this.DeleteSelectedConversationCommand != null)
                {
                    this.DeleteSelectedConversationCommand.Dispose();
                    this.DeleteSelectedConversationCommand = null;
                }

                // Only a disposable command is released and cleared; any other command stays
                // referenced.
                IDisposable disposableObj = this.NewGroupChatCommand as IDisposable;
                if (disposableObj != null)
                {
                    disposableObj.Dispose();
                    this.NewGroupChatCommand = null;
                }

                if (ConversationView != null)
                {
                    // SourceCollection is the underlying list, so items that a view filter hides
                    // are disposed too.
                    foreach (ConversationItemModel conversationItemModel in ConversationView.SourceCollection)
                    {
                        conversationItemModel.Dispose();
                    }

                    ConversationView = null;
                }

                _storage = null;
            }
        }
    }
}
