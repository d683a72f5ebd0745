/*
 * Picks the libpurple account that should carry a chat with a given buddy, based on the buddy's
 * protocol. For XMPP buddies it takes the server domain and user prefix from the buddy id, matches
 * them against the XMPP accounts in the shared profile singleton, and falls back to the provider's
 * Google Talk account for Google ids. For AIM, ICQ and Novell it takes the first enabled profile
 * account that the provider already knows. All lookups go through the PurpleProvider passed to the
 * constructor, which may be null; in that case GetAccount returns null instead of searching.
 */
namespace GUI.ChatManagement
{
    using CommunicationProviders.Providers.LibPurple;
    using GUI.Infrastructure;
    using DataStore;
    using ElleLia.Common;
    using ElleLia.Enums;
    using GarviDex.UI;
    using System.Collections.Generic;

    public class LibPurpleHelper
    {
        #region Field

        /// <summary>
        /// May be null. Every branch of GetAccount checks it first, because the private lookups
        /// call it without checking.
        /// </summary>
        private readonly PurpleProvider _provider;
        #endregion

        public LibPurpleHelper(PurpleProvider provider)
        {
            _provider = provider;
        } 
        #region Public

        /// <summary>
        /// Returns null when the provider is null, when nothing matches, or for a buddy type with
        /// no case below. XMPP tries the profile's domain match first and uses the provider's
        /// Google Talk account only after that, and only for a Google Plus or Google Talk id. A
        /// profile XMPP account on the same domain therefore wins over that fallback.
        /// </summary>
        public LibPurpleAccount GetAccount(BuddyType buddyType, string buddyId)
        {
            LibPurpleAccount account = null;
            switch (buddyType)
            {
                case BuddyType.XMPP:
                    if (_provider == null)
                    {
                        break;
                    }

                    account = GetXmppAccountByDomain(buddyId);
                    if (account != null)
                    {
                        break;
                    }

                    if (XmppDomainNames.IsGooglePlus(buddyId) || XmppDomainNames.IsGoogleTalk(buddyId))
                    {
                        account = _provider.GetGoogleTalkAccount();
                    }

                    break;
                case BuddyType.AIM:
                    if (_provider == null)
                    {
                        break;
                    }

                    account = GetAIMAccountFromProfiller();
                    break;
                case BuddyType.NOVELL:
                    if (_provider == null)
                    {
                        break;
                    }

                    account = GetNovellAccountFromProfiler();
                    break;
                case BuddyType.ICQ:
                    if (_provider == null)
                    {
                        break;
                    }

                    account = GetIcqAccountFromProfiler();
                    break;
                case BuddyType.GoogleTalk:
                    if (_provider != null)
                    {
                        account = _provider.GetGoogleTalkAccount();
                    }
                    break;
            }

            return account;
        } 
        #endregion

        #region Private

        private LibPurpleAccount GetXmppAccountByDomain(string buddyId)
        {
            LibPurpleAccount account = null;
            string domain = GetBuddyDomain(buddyId);
            string prefix = GetBuddyPrefix(buddyId);

            GarviDex.TorbeLioManager profile = GwtalkProfile.Instance.Profile;
            List<GarviDex.Objects.TorbeLioIM> accounts = profile.FindAccountByDomain(domain, AccountType.Xmpp);
            GarviDex.Objects.TorbeLioIM flagAccount = null;

            if (accounts.Count > 1)
            {
                foreach (GarviDex.Objects.TorbeLioIM acc in accounts)
                {
                    if (acc.UserID.StartsWith(prefix, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        flagAccount = acc;
                        break;
                    }
                }
            }
            else if (accounts.Count == 1)
            {
                flagAccount = accounts[0];
            }

            if (flagAccount != null)
            {
                // Prefers the provider's live account object for that user and host. If the
                // provider has none, a new LibPurpleAccount is built from the profile's stored
                // credentials, host and port with the XMPP protocol.
                account = _provider.GetAccount(flagAccount.UserID, flagAccount.Host) ?? new LibPurpleAccount(flagAccount.UserID, flagAccount.Password, flagAccount.Host, flagAccount.Port, string.Empty, EnumLibPurpleProtocol.XMPP);
            }

            return account;
        }

        private static string GetBuddyDomain(string buddyId)
        {
            string domen = buddyId;
            int indexSlash = buddyId.IndexOf("/", System.StringComparison.Ordinal);
            if (indexSlash > -1)
            {
                domen = buddyId.Remove(indexSlash);
            }

            indexSlash = domen.IndexOf("@", System.StringComparison.Ordinal);
            if (indexSlash > -1)
            {
                domen = domen.Remove(0, indexSlash + 1);
            }

            domen = domen.Replace("chat.", string.Empty);
            domen = domen.Replace("conference.", string.Empty);

            return domen;
        }

        /// <summary>
        /// Returns the part before the first "@", or an empty string if there is none. An empty
        /// prefix matches every UserID in StartsWith, so the first of several accounts is picked.
        /// </summary>
        private static string GetBuddyPrefix(string buddyId)
        {
            string prefix = string.Empty;
            int index = buddyId.IndexOf("@", System.StringComparison.Ordinal);
            if (index > -1)
            {
                prefix = buddyId.Remove(index);
            }

            return prefix;
        }

        /// <summary>
        /// Walks the profile's Novell accounts in order and stops at the first enabled one the
        /// provider recognizes by user id and host. Disabled entries leave account null, so the
        /// loop moves past them.
        /// </summary>
        private LibPurpleAccount GetNovellAccountFromProfiler()
        {
            LibPurpleAccount account = null;
            foreach (GarviDex.Objects.TorbeLioIM profiles in GwtalkProfile.Instance.Profile.NovellAccounts)
            {
                if (profiles.Enabled)
                {
                    account = _provider.GetAccount(profiles.UserID,  profiles.Host);
                }
                
                if (account != null)
                {
                    break;
                } 
            }

            return account;
        }

        /// <summary>
        /// Same first-enabled-and-known search as the Novell lookup, but over ICQ accounts and
        /// passing an empty host instead of the profile's host.
        /// </summary>
        private LibPurpleAccount GetIcqAccountFromProfiler()
        {
            LibPurpleAccount account = null;
            foreach (GarviDex.Objects.TorbeLioICQ profiles in GwtalkProfile.Instance.Profile.ICQAccounts)
            {
                if (profiles.Enabled)
                {
                    account = _provider.GetAccount(profiles.UserID, string.Empty);
                }

                if (account != null)
                {
                    break;
                }
            }

            return account;
        }

        /// <summary>
        /// Same search as the ICQ lookup, over the profile's AIM accounts, also with an empty host.
        /// </summary>
        private LibPurpleAccount GetAIMAccountFromProfiller()
        {
            LibPurpleAccount account = null;
            foreach (GarviDex.Objects.TorbeLioAIM profiles in GwtalkProfile.Instance.Profile.AIMAccounts)
            {
                if (profiles.Enabled)
                {
                    account = _provider.GetAccount(profiles.UserID, string.Empty);
                }

                if (account != null)
                {
                    break;
                }
            }

            return account;
        }
        #endregion
    }
}
