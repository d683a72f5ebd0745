using System.Collections.Generic;
using System.Windows.Input;
using GUI.WPF.Settings.Commands;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Objects;
using PelnoTro.SocialMedia.Infrastructure;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class GoogleTimelineAccount : SocialProfileAccount<TorbeLioGoogleSocialMedia>
    {
        private const int RWeight = 73;

        public GoogleTimelineAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public GoogleTimelineAccount(TorbeLioGoogleSocialMedia account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "GoogleTimeLine"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override AbstractAccount Clone()
        {
            return new GoogleTimelineAccount(Accounts);
        }

        protected override ICommand CreateAuthorizeCommand(DropboxAccountEditViewModel viewModel)
        {
            return new GoogleAuthorizeCommand(viewModel);
        }
    }
}
