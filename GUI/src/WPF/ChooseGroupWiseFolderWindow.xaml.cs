/*
 * Dialog for choosing a mail folder from a tree, with all work handed to a presenter taken from
 * the DataContext. The tree is requested on load and on Update. Subfolders are fetched the first
 * time a node expands, and selections pass the folder to the presenter.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using GUI.WPF.Presenters;
using NLog;
using ElleLia.SoapEngine.EventHandlers;

namespace GUI.WPF
{
    /// <summary>
    /// Логика взаимодействия для ChooseGroupWiseFolderWindow.xaml
    /// </summary>
    public partial class ChooseGroupWiseFolderWindow
    {
        public ChooseGroupWiseFolderWindow()
        {
            InitializeComponent();
        } 

        /// <summary>
        /// A hard cast, so a DataContext of another type throws on first use, and a null one yields
        /// a null presenter.
        /// </summary>
        private ChooseGroupWiseFolderPresenter Presenter => (ChooseGroupWiseFolderPresenter)DataContext;

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            Presenter.ChooseFolder();
            Presenter.ViewClosing();
        }

        private void UpdateButton_OnClick(object sender, RoutedEventArgs e)
        {
            Presenter.UpdateTree();
        }
        
        private void ChooseGroupWiseFolderWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            Presenter.UpdateTree();
        }

        private void ChooseGroupWiseFolderWindow_OnClosing(object sender, CancelEventArgs e)
        {
            Presenter.ViewClosing();
        }

        private void GroupWiseFolders_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var folder = e.NewValue as MailFolder;
            // Selections that are not a MailFolder, including null, leave the presenter's current
            // folder unchanged.
            if(folder != null)
            {
                Presenter.SetSelectedFolder(folder);
            }
        }

        public void FocusTree()
        {
            var item = GroupWiseFolders.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
            item?.Focus();
        }

        private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            var folder = TryGetMailFolder(e);
            // IsWasLoad makes loading happen once per folder; the flag is set after the call, so a
            // load that throws leaves it false and a later expand retries.
            if(folder != null && folder.IsWasLoad == false)
            {
                Presenter.LoadSubFolders(folder);
                folder.IsWasLoad = true;
            }
        }

        private MailFolder TryGetMailFolder(RoutedEventArgs args)
        {
            MailFolder folder = null;
            // Expanded bubbles up through parent items, so OriginalSource identifies the node that
            // was actually expanded.
            var treeViewItem = args.OriginalSource as TreeViewItem;
            if(treeViewItem != null)
            {
                var newFolder = treeViewItem.Header as MailFolder;
                if(newFolder != null)
                {
                    folder = newFolder;
                }
            }
            return folder;
        }
        
    }
}
