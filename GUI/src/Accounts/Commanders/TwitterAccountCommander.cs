/*
 * Maps generic account status commands onto a single Twitter login session held by TwitterManager.
 * Going up logs in with the first enabled token from the profile, and going down logs out only
 * while connected. Reconnect is a logout followed by a fresh login.
 */
using GUI.Infrastructure;
using PelnoTro.SocialMedia.Twitter;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.SocialMedia;
using System;
using System.Linq;

namespace GUI.Accounts.Commanders
{
    internal class TwitterAccountCommander : BaseAccountCommnader, IStatusCommander
    {
        #region IAccountCommander Members

        public void SetAccountsOnline()
        {
            SetTwitterStatusUp();
        }

        public void SetAccountsOffline()
        {
            SetTwitterStatusDown();
        }

        public void ReconnectAccounts()
        {
            // Logout must come first: SetTwitterStatusUp returns early while Connected is true, so
            // reversing the order would skip the new login.
            SetTwitterStatusDown();
            SetTwitterStatusUp();
        }

        public void CorrelateAccounts()
        {
            throw new NotImplementedException();
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            // Statuses other than ONLINE and INVISIBLE are ignored and leave the connection as it
            // is.
            if (status == EnuBuddyStatus.ONLINE)
            {
                SetTwitterStatusUp();
            }
            else if (status == EnuBuddyStatus.INVISIBLE)
            {
                SetTwitterStatusDown();
            }
        }

        public void RemoveOldAccounts()
        {
            throw new NotImplementedException();
        }

        #endregion

        private void SetTwitterStatusUp()
        {

            // With no enabled token nothing happens, which also keeps First below from throwing.
            if (!GwtalkProfile.Instance.Profile.TwitterTokens.Any(t => t.Enabled))
            {
                return;
            }

            // Already connected or not allowed: no second Login is issued.
            if (TwitterManager.Instance.Connected || !CanEnableAccount())
            {
                return;
            }

            // Only the first enabled token is used, even if several are enabled.
            var twitterAccount = GwtalkProfile.Instance.Profile.TwitterTokens.First(t => t.Enabled);

            TwitterManager.Instance.Login(new AccessToken
            {
                Token = twitterAccount.Token,
                TokenSecret = twitterAccount.TokenSecret
            });
        }

        private void SetTwitterStatusDown()
        {
            // Logout runs only while connected, so a second call does nothing.
            if (TwitterManager.Instance.Connected)
            {
                TwitterManager.Instance.Logout();
            }
        }

    }
}
