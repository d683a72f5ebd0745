using System.Collections.Generic;
using System.Windows.Input;
using GUI.WPF.Settings.Commands;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Objects;
using PelnoTro.SocialMedia.Infrastructure;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class LinkedInAccount : SocialProfileAccount<TorbeLioLinkedIn>
    {
        private const int RWeight = 74;

        public LinkedInAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public LinkedInAccount(TorbeLioLinkedIn account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "LinkedIn"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override AbstractAccount Clone()
        {
            return new LinkedInAccount(Accounts);
        }

        protected override ICommand CreateAuthorizeCommand(DropboxAccountEditViewModel viewModel)
        {
            return new SocialMediaAuthorizeCommand(SocialManagerFactory.GetAuthenticator("linkedin"), viewModel);
        }
    }
}
