using System.Windows.Controls;
using System.Windows.Media;
using GUI.WPF.Settings.Interface;
using GarviDex.Objects;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    /// <summary>
    /// Special class as stub for empty account instance. It's for blocking permition of account creating if it is not allowed
    /// </summary>
    public class AccountEmpty : AbstractAccount
    {
        public AccountEmpty()
            : base(new AbstractAccount[0])
        {
        }

        /// <summary>
        /// name for serializing
        /// </summary>
        public override string ProtocolName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// User name for showing in list
        /// </summary>
        public override string DisplayName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// allow/disallow delete account in the list
        /// </summary>
        public override bool IsDeletable
        {
            get { return false; }
        }

        /// <summary>
        /// allow/disallow account creating
        /// </summary>
        public override bool IsAdding
        {
            get { return false; }
        }

        /// <summary>
        /// allow different deafult account
        /// </summary>
        public override bool IsDefaultable { get { return false; } }

        /// <summary>
        /// allow to enable/disable out of profile edit dialog
        /// </summary>
        public override bool IsEnable
        {
            get { return false; }
        }

        /// <summary>
        /// sort wait
        /// </summary>
        public override int Weight
        {
            get { return 0; }
        }

        /// <summary>
        /// icom path for account list
        /// </summary>
        public override string IconPath
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// account editor
        /// </summary>
        public override IPresenter AccountView
        {
            get { return new PresenterEmpty(); }
        }

        public override AbstractAccount Clone()
        {
            return new AccountEmpty();
        }

        /// <summary>
        /// Indication of changed instance to save profile
        /// </summary>
        public override bool IsChanged
        {
            get { return false; }
        }
        
        public override void SaveProfile()
        {
        }

        public override TorbeLioAccount GetProfileAccount
        {
            get { return null; }
        }

        /// <summary>
        /// declares, that this account satisfy to license rules
        /// </summary>
        /// <returns></returns>
        protected override bool AllowedCountByLicense()
        {
            return true;
        }
    }

    public class EmptyAccountUserControl : UserControl
    {
        private readonly string Error;

        public EmptyAccountUserControl()
        {
            Error = Locale.StringTable.Get("DI2513");
            var label = new Label {Content = Error, Foreground = new SolidColorBrush(Colors.Red), FontSize = 15};
            AddChild(label);
        }
    }
}
