namespace GUI.Accounts.Commanders
{
    using System;
    using System.Linq;

    using Base;

    using GUI.Infrastructure;

    using PelnoTro.SocialMedia.Infrastructure;

    using ElleLia.Abstract;
    using ElleLia.Enums;
    using ElleLia.SocialMedia;
    using ElleLia.SocialMedia.Manager;

    using GarviDex.Objects;

    internal class LinkedinAccountCommander : BaseAccountCommnader, IStatusCommander
    {

        #region Fields

        private readonly AbstractSocialManager _linkedInManager;

        #endregion

        public LinkedinAccountCommander()
        {
            this._linkedInManager = SocialManagerFactory.GetManager("LinkedInManager");
        }

        #region Public methods

        public void SetAccountsOnline()
        {
            if (this.CanEnableAccount())
            {
                this.CorrelateAccounts();
                this._linkedInManager.PutOnline();
            }
        }

        public void SetAccountsOffline()
        {
            this._linkedInManager.PutOffline();
        }

        public void ReconnectAccounts()
        {
            this.SetAccountsOffline();
            this.SetAccountsOnline();
        }

        public void UpdateLinkedInAccounts()
        {
        }

        public void CorrelateAccounts()
        {
            if (this.CanEnableAccount())
            {
                this._linkedInManager.UpdateAccounts(GwtalkProfile.Instance.Profile.LinkedInTokens.Where(a => a.Enabled).Select(a => new AccessToken { Id = a.UserID, Token = a.Token, TokenSecret = a.TokenSecret }).ToList());
            }
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    this.SetAccountsOnline();
                    break;

                case EnuBuddyStatus.OFFLINE:
                    this.SetAccountsOffline();
                    break;
            }
        }

        public void RemoveOldAccounts()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
