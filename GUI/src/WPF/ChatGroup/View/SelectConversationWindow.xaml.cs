/*
 * Lists saved conversations in a DataGrid, where the user can rename one inline, open it for
 * preview or delete it. The window also remembers its list column width and its placement. The
 * view model is created in the constructor and kept in a static field; WindowClosed disposes it
 * and sets it to null, which is why handlers check it for null. Renaming works by toggling the
 * conversation column's IsReadOnly: the rename button makes the column editable and starts
 * editing, while Return, cell edit ending and window closing end or cancel the item's edit and
 * lock the column again.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GUI.WPF.ChatGroup.Commands;
using GUI.WPF.ChatGroup.Model;
using GUI.WPF.ChatGroup.ViewModel;
using GUI.WPF.Interfaces;
using NLog;
using SaveWindowPosition;

namespace GUI.WPF.ChatGroup.View
{
    /// <summary>
    /// Interaction logic for SelectConversationWindow.xaml
    /// </summary>
    public partial class SelectConversationWindow : ICloseRequestWindow
    {
        /// <summary>
        /// Static, so every instance of this window sees the view model of the most recently
        /// constructed one, and closing any of them disposes and clears it.
        /// </summary>
        private static SelectConversationViewModel _viewModel;
        private int _selectedGchat;

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        void ICloseRequestWindow.Close()
        {
            Close();
        }

        bool? ICloseRequestWindow.DialogResult
        {
            get { return DialogResult; }
            set { DialogResult = value; }
        }


        public SelectConversationWindow()
        {
            InitializeComponent();
            _viewModel = new SelectConversationViewModel();
            // The command is given this window, which exposes Close and DialogResult through
            // ICloseRequestWindow.
            _viewModel.NewGroupChatCommand = new NewGroupChatCommand(this);
            DataContext = _viewModel;
            // Restores the pixel width that ConversationsWindowClosing saved.
            conversationColumnWidth.Width = new GridLength(GUI.Properties.Settings.Default.ConverstionColumnWidth);
            // Size and position are both persisted under the given key.
            var saver =
               new WindowSizePositionSaver(this, "ConversationWindowPosition", SaverOption.Both);
        }

        private void MainWindowLoaded(object sender, RoutedEventArgs e)
        {
            // Builds sorting args as if the date column header had been clicked and passes them to
            // DateSortBehaviour, so the list opens sorted by date.
            var sortArgs = new DataGridSortingEventArgs(uiConversationsDateColumn);
            DateSortBehaviour.ManuallySort(uiConversationsDateView, sortArgs);
        }


        private void ConversationsListViewKeyDown(object sender, KeyEventArgs e)
        {
            // When no rename is active, Return acts like a double click: it previews the selected
            // conversation and closes the window. During a rename, Return commits the edit and is
            // marked handled, so the DataGrid does not also move to the next row.
            if (e.Key == Key.Return)
            {
                if (conversationColumn.IsReadOnly)
                {
                    OnCellDoubleClick(sender, e);
                }
                else
                {
                    var gChatItem = uiConversationsView.SelectedItem as ConversationItemModel;
                    if (gChatItem != null)
                    {
                        gChatItem.EndEdit();
                        conversationColumn.IsReadOnly = true;
                    }
                    e.Handled = true;
                }
            }
            // Delete works only when the column is read-only, so pressing Delete while editing a
            // name never removes the conversation.
            if (e.Key == Key.Delete
                && conversationColumn.IsReadOnly
                && _viewModel != null
                && _viewModel.DeleteSelectedConversationCommand != null)
            {
                _viewModel.DeleteSelectedConversationCommand.Execute(null);
            }
        }



        private void OnCellDoubleClick(object sender, RoutedEventArgs e)
        {
            if (_viewModel != null
                && _viewModel.ConversationSelectedItem != null
                && _viewModel.ConversationSelectedItem.LoadPreviewConversationCommand != null)
            {
                _viewModel.ConversationSelectedItem.LoadPreviewConversationCommand.Execute(null);
            }
            // The window closes even when there is no selected item to preview.
            OnCloseClick(null, null);
        }

        private void WindowClosed(object sender, EventArgs e)
        {
            OnCloseClick(null, null);
            try
            {
                if (UiMainGrid != null)
                {
                    // Dropping the grid's resource dictionary releases whatever it holds. Any
                    // failure here, or in disposing the view model, is only logged.
                    UiMainGrid.Resources = null;
                }
                _viewModel.Dispose();
                _viewModel = null;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonRenameClick(object sender, RoutedEventArgs e)
        {
            // -1 means no row is selected.
            if (uiConversationsView.SelectedIndex == -1)
            {
                return;
            }

            // An edit already in progress is committed before the new rename starts.
            if (!conversationColumn.IsReadOnly)
            {
                var gChatItem = uiConversationsView.SelectedItem as ConversationItemModel;
                gChatItem.EndEdit();
            }

            _selectedGchat = uiConversationsView.SelectedIndex;
            conversationColumn.IsReadOnly = false;
            // The first column of the selected row becomes the current cell, so BeginEdit opens
            // that cell for editing.
            uiConversationsView.CurrentCell = new DataGridCellInfo(uiConversationsView.SelectedItem, uiConversationsView.Columns[0]);
            uiConversationsView.BeginEdit();
        }

        private void UiConversationsViewCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only the rename flow makes the column editable, so this runs just for renames. The
            // column is locked again before the item commits or cancels.
            if (e.Column.IsReadOnly == false)
            {
                e.Column.IsReadOnly = true;
                var gChatItem = uiConversationsView.SelectedItem as ConversationItemModel;
                if (e.EditAction == DataGridEditAction.Commit)
                {
                    gChatItem.EndEdit();
                }
                if (e.EditAction == DataGridEditAction.Cancel)
                {
                    gChatItem.CancelEdit();    
                }
                
            }
        }

        private void ConversationsWindowClosing(object sender, CancelEventArgs e)
        {
            // A rename still open when the window closes is cancelled, not committed.
            if (!conversationColumn.IsReadOnly && _viewModel.ConversationSelectedItem != null)
            {
                _viewModel.ConversationSelectedItem.CancelEdit();
                conversationColumn.IsReadOnly = true;
            }

            // Width.Value is the pixel width, in the form the constructor reads back.
            GUI.Properties.Settings.Default.ConverstionColumnWidth = conversationColumnWidth.Width.Value;
            GUI.Properties.Settings.Default.Save();
        }

        private void GridSplitterDragStarted(object sender, DragStartedEventArgs e)
        {
            _manualDragged = true;
        }

        private void GridSplitterDragCompleted(object sender, DragCompletedEventArgs e)
        {
            _manualDragged = false;
        }

        private void RightGridSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Caps the conversation column so the right grid keeps its minimum width plus a
            // 20-pixel margin. Example: a window 900 wide and a right MinWidth of 300 give a
            // MaxWidth of 580.
            conversationColumnWidth.MaxWidth = mainWindow.ActualWidth - rightGrid.MinWidth - 20;            
        }
        private void MainWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // When the two columns no longer fit inside the window, the event is marked handled
            // and a redraw is requested.
            if (mainWindow.ActualWidth <= conversationColumnWidth.Width.Value + rightGrid.ActualWidth)
            {
                e.Handled = true;
                InvalidateVisual();
            }
        }


        private bool _manualDragged;
    }
}
