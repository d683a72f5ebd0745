/*
 * The LinkedIn timeline accounts. Each signed-in account hands its token to the program's LinkedIn
 * social manager, which reads the account's timeline while the accounts are online.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Enums;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Manager;
using PelnoTro.SocialMedia.Infrastructure;

namespace CommunicationProviders.Providers.LinkedIn
{
    public class LinkedinTimelineProvider
    {
        private AbstractSocialManager _manager;

        public LinkedinTimelineProvider()
        {
            TimelineAccounts = new List<LinkedInTimelineAccount>();
        }

        public List<LinkedInTimelineAccount> TimelineAccounts { get; private set; }

        /// <summary>The social manager the timelines are read through; the program's LinkedIn manager unless set.</summary>
        public AbstractSocialManager Manager
        {
            get { return _manager ?? (_manager = SocialManagerFactory.GetManager("linkedin")); }
            set { _manager = value; }
        }

        public LinkedInTimelineAccount CreateLinkedinTimelineAccount(string userId, string password)
        {
            var account = TimelineAccounts.FirstOrDefault(a => a.ID == userId);
            if (account == null)
            {
                account = new LinkedInTimelineAccount(this, userId);
                TimelineAccounts.Add(account);
            }
            return account;
        }

        public void DestroyLinkedinTimelineAccount(string id)
        {
            TimelineAccounts.RemoveAll(a => a.ID == id);
            UpdateAccounts();
        }

        internal void UpdateAccounts()
        {
            Manager.UpdateAccounts(TimelineAccounts.Where(a => a.Enabled)
                .Select(a => new AccessToken(a.AccessToken, a.SecretToken, a.ID)).ToList());
        }

        internal void SetOnline(bool online)
        {
            if (online)
            {
                Manager.PutOnline();
            }
            else
            {
                Manager.PutOffline();
            }
        }
    }

    public class LinkedInTimelineAccount
    {
        private readonly LinkedinTimelineProvider _provider;
        private string _accessToken;
        private string _secretToken;

        internal LinkedInTimelineAccount(LinkedinTimelineProvider provider, string id)
        {
            _provider = provider;
            ID = id;
        }

        public string ID { get; private set; }

        /// <summary>Signed in: both tokens of the account's authorization are there.</summary>
        public bool Enabled
        {
            get { return !string.IsNullOrEmpty(_accessToken) && !string.IsNullOrEmpty(_secretToken); }
        }

        public string AccessToken
        {
            get { return _accessToken; }
            set { _accessToken = value; _provider.UpdateAccounts(); }
        }

        public string SecretToken
        {
            get { return _secretToken; }
            set { _secretToken = value; _provider.UpdateAccounts(); }
        }

        /// <summary>Reading the timeline goes on while the status is online.</summary>
        public void SetStatus(EnuBuddyStatus status)
        {
            _provider.SetOnline(status != EnuBuddyStatus.OFFLINE && status != EnuBuddyStatus.INVISIBLE);
        }
    }
}
