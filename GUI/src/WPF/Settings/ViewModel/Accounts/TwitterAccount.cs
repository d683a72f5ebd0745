using System.Collections.Generic;
using System.Windows.Input;
using GUI.WPF.Settings.Commands;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Objects;
using PelnoTro.SocialMedia.Infrastructure;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class TwitterAccount : SocialProfileAccount<TorbeLioTwitter>
    {
        private const int RWeight = 72;

        public TwitterAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public TwitterAccount(TorbeLioTwitter account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "Twitter"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override AbstractAccount Clone()
        {
            return new TwitterAccount(Accounts);
        }

        protected override ICommand CreateAuthorizeCommand(DropboxAccountEditViewModel viewModel)
        {
            return new SocialMediaAuthorizeCommand(SocialManagerFactory.GetAuthenticator("twitter"), viewModel);
        }
    }
}
