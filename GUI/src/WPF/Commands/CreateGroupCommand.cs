/*
 * Stores a new category under the entered group name, then closes the group dialog as accepted.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(licence))]
    public class CreateGroupCommand : BaseChangeGroupCommand
    {
        protected override void MakeChangesInDb(string newGroupName)
        {
            RStorage.AddCategory(newGroupName);
            // First throws when no CreateGroupWindow is open.
            CreateGroupWindow createGroupWindow = Application.Current.Windows.OfType<CreateGroupWindow>().First();
            createGroupWindow.DialogResult = true;
        }
    }
}
