using System;
using System.Windows;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;

namespace GUI.WPF.Presenters
{
    /// <summary>
    /// Work of the folder choice dialog: asks the mail provider for its folder tree, shows it, and keeps the chosen folder.
    /// </summary>
    public class ChooseGroupWiseFolderPresenter
    {
        private readonly IFolderWorker _folderProvider;
        private readonly ChooseGroupWiseFolderWindow _view;
        private MailFolder _selectedFolder;

        public ChooseGroupWiseFolderPresenter(IFolderWorker folderProvider, ChooseGroupWiseFolderWindow view)
        {
            _folderProvider = folderProvider;
            _view = view;
        }

        public IMailFolder LastSelectedFolder { get; private set; }

        public void UpdateTree()
        {
            if (_folderProvider == null)
            {
                return;
            }
            _folderProvider.GetFoldersEvent -= FoldersReceived;
            _folderProvider.GetFoldersEvent += FoldersReceived;
            _folderProvider.GetFolderList();
        }

        /// <summary>The provider gives the whole tree at once, so a node's subfolders are already there.</summary>
        public void LoadSubFolders(MailFolder folder)
        {
        }

        public void SetSelectedFolder(MailFolder folder)
        {
            _selectedFolder = folder;
        }

        public void ChooseFolder()
        {
            LastSelectedFolder = _selectedFolder;
            _view.DialogResult = LastSelectedFolder != null;
        }

        public void ViewClosing()
        {
            if (_folderProvider != null)
            {
                _folderProvider.GetFoldersEvent -= FoldersReceived;
            }
        }

        private void FoldersReceived(object sender, MailFolderArgs e)
        {
            Action show = () =>
            {
                _view.GroupWiseFolders.ItemsSource = e.MailFolder;
                _view.FocusTree();
            };
            if (_view.Dispatcher.CheckAccess())
            {
                show();
            }
            else
            {
                _view.Dispatcher.BeginInvoke(show);
            }
        }
    }
}
