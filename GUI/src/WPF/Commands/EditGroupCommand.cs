/*
 * Renames the category passed to the constructor to the entered group name, then closes the
 * CreateGroupWindow dialog with DialogResult true.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DataStore;

namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(licence))]
    public class EditGroupCommand : BaseChangeGroupCommand
    {
        private readonly Category _category;

        public EditGroupCommand(Category category) => _category = category;

        protected override void MakeChangesInDb(string newGroupName)
        {
            // Storage is written only when the title actually changes; an unchanged name still
            // closes the dialog.
            if (_category.Category_Title != newGroupName)
            {
                _category.Category_Title = newGroupName;
                RStorage.Update(_category);
            }
            CreateGroupWindow createGroupWindow = Application.Current.Windows.OfType<CreateGroupWindow>().First();
            createGroupWindow.DialogResult = true;
        }
    }
}
