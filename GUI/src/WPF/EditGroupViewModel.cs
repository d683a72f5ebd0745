using System.Windows.Input;
using DataStore;
using GUI.WPF.Commands;
using Locale;

namespace GUI.WPF
{
    /// <summary>What CreateGroupWindow shows to rename an existing contact group.</summary>
    public class EditGroupViewModel
    {
        public EditGroupViewModel(Category category)
        {
            GroupName = category.Category_Title;
            ChangeGroupCommand = new EditGroupCommand(category);
        }

        public string Title
        {
            get { return Localization.GetString("RContextMenuRenameCategory"); }
        }

        public string GroupName { get; private set; }

        public ICommand ChangeGroupCommand { get; private set; }
    }
}
