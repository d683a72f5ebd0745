using System.Windows.Input;
using GUI.WPF.Commands;
using Locale;

namespace GUI.WPF
{
    /// <summary>What CreateGroupWindow shows to add a new contact group.</summary>
    public class CreateGroupViewModel
    {
        public CreateGroupViewModel()
        {
            ChangeGroupCommand = new CreateGroupCommand();
        }

        public string Title
        {
            get { return Localization.GetString("AddGroupToContactList"); }
        }

        public string GroupName
        {
            get { return string.Empty; }
        }

        public ICommand ChangeGroupCommand { get; private set; }
    }
}
