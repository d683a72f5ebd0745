namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using Localization = Locale.Localization;
    using System;
    using System.Windows;
    using System.Windows.Input;

    using GUI.WPF.ChatGroup.Model;
    using GUI.WPF.ChatGroup.ViewModel;

    using Locale;

    #endregion

    /// <summary>
    /// Deletes the selected conversation from the database and from the list, after asking.
    /// </summary>
    public class DeleteSelectedConversationCommand : ICommand, IDisposable {
        private SelectConversationViewModel _viewModel;

        public DeleteSelectedConversationCommand(SelectConversationViewModel viewModel) {
            this._viewModel = viewModel;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void RaiseCanExecuteChanged() {
            CanExecuteChanged(this, EventArgs.Empty);
        }

        public bool CanExecute(object parameter) {
            return this._viewModel != null && this._viewModel.ConversationSelectedItem != null;
        }

        public void Execute(object parameter) {
            ConversationItemModel item = this._viewModel.ConversationSelectedItem;
            if (item == null) {
                return;
            }
            string message = string.Format("{0} {1}?", Localization.GetString("Delete"), item.ConversationName);
            if (MessageBox.Show(message, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes) {
                return;
            }
            if (item.DeleteConversationNameFromDataBase()) {
                this._viewModel.ConversationSelectedItem = null;
                this._viewModel.ConversationView.Remove(item);
                item.Dispose();
            }
        }

        public void Dispose() {
            this._viewModel = null;
        }
    }
}
