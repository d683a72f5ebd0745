using System.Collections.ObjectModel;
using GUI.WPF.Settings.ViewModel.Accounts;

namespace GUI.WPF.Settings.Infrastructure.Protocols
{
    /// <summary>
    /// The accounts shown in the settings
    /// </summary>
    public class AccountList : ObservableCollection<AbstractAccount>
    {
    }
}
