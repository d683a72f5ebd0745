/*
 * Holds one user's settings record: plain values, single accounts and per-protocol account lists,
 * each mapped by its attribute to a database column and a directory (XML) name. Lookup members
 * search those lists by user ID, host, domain or password, and most treat the primary IM account
 * together with ImList. The password hash is made and checked through HashWorks with one shared
 * algorithm value. SaveProfiler writes the whole object to an XML file under an instance lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ElleLia.Common;
using ElleLia.Providers;
using GarviDex.Common;
using GarviDex.DataSource;
using GarviDex.Objects;
using ElleLia.Security;
using System.Linq;
using ElleLia.Enums;
using Locale;
using GarviDex.UI;

namespace GarviDex
{
    [DataSourceObject(DBPrimaryKeyFieldName = "UserName", DBPrimaryTableName = "TorbeLioManager")]
    [Serializable]
    public partial class TorbeLioManager
    {
        /// <summary>
        /// Guards SaveProfiler so two threads saving this instance never write the file at the same
        /// time; it is per instance, so two managers saving to one path are not serialized.
        /// </summary>
        private readonly object _lockSave = new object();

        /// <summary>
        /// Static, so every manager shares one phone object; it carries no data-source attribute,
        /// unlike the mapped fields below.
        /// </summary>
        public static AxVellaNix.AxPhone COM_Phone;
        [DataSourceField(DBFieldName = "USN", DirectoryFieldName = "USN", DBIsIdentityField = false)]
        public int USN;
        [DataSourceField(DBFieldName = "ShowOfflineContactsCategories", DirectoryFieldName = "ShowOfflineContactsCategories", DBIsIdentityField = false)]
        public string ShowOfflineContactsCategories;

        [DataSourceField(DBFieldName = "CollapsedCategories", DirectoryFieldName = "CollapsedCategories", DBIsIdentityField = false)]
        public string CollapsedCategories;

        [DataSourceField(DBFieldName = "IsSynchronized", DirectoryFieldName = "IsSynchronized", DBIsIdentityField = false)]
        public bool IsSynchronized;


        [DataSourceField(DBFieldName = "ActiveProfileName", DirectoryFieldName = "ActiveProfileName", DBIsIdentityField = false)]
        public string ActiveProfileName;

        [DataSourceField(DBFieldName = "Language", DirectoryFieldName = "Language", DBIsIdentityField = false)]
        public string Language;

        [DataSourceField(DBFieldName = "App", DirectoryFieldName = "App", DBIsIdentityField = false, ItemType = typeof(TorbeLioApp))]
        public TorbeLioApp App;

        [DataSourceField(DBFieldName = "Company", DirectoryFieldName = "Company", DBIsIdentityField = false)]
        public string Company;

        [DataSourceField(DBFieldName = "Country", DirectoryFieldName = "Country", DBIsIdentityField = false)]
        public string Country;

        [DataSourceField(DBFieldName = "Email", DirectoryFieldName = "Email", DBIsIdentityField = false)]
        public string Email;

        [DataSourceField(DBFieldName = "FullName", DirectoryFieldName = "FullName", DBIsIdentityField = false)]
        public string FullName;

        [DataSourceField(DBFieldName = "FreeMode", DirectoryFieldName = "FreeMode", DBIsIdentityField = false)]
        public bool FreeMode;

        [DataSourceField(DBFieldName = "AmazonMode", DirectoryFieldName = "AmazonMode", DBIsIdentityField = false)]
        public bool AmazonMode;

        /// <summary>
        /// GW is the single mapped gateway entry; GwList holds further entries as "item" elements
        /// under "GwList".
        /// </summary>
        [DataSourceField(DBFieldName = "GW", DirectoryFieldName = "GW", DBIsIdentityField = false, ItemType = typeof(TorbeLioGW))]
        public TorbeLioGW GW;
        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "GwList", ItemType = typeof(TorbeLioGW),
            ListType = typeof(List<TorbeLioGW>))]
        public List<TorbeLioGW> GwList;


        [DataSourceField(DBFieldName = "GWAdditional", DirectoryFieldName = "GWAdditional", DBIsIdentityField = false,
            ItemType = typeof(TorbeLioGWAdditional))]
        public TorbeLioGWAdditional GWAdditional;


        /// <summary>
        /// Reuses the TorbeLioGWAdditional type under its own mapped name, so it is stored apart
        /// from GWAdditional.
        /// </summary>
        [DataSourceField(DBFieldName = "ExchangeAdditional", DirectoryFieldName = "ExchangeAdditional",
            DBIsIdentityField = false, ItemType = typeof(TorbeLioGWAdditional))]
        public TorbeLioGWAdditional ExchangeAdditional;

        [DataSourceField(DBFieldName = "MsExchange", DirectoryFieldName = "MsExchange", DBIsIdentityField = false, ItemType = typeof(TorbeLioMsExchange))]
        public TorbeLioMsExchange MsExchange;
        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "MsExchange", ItemType = typeof(TorbeLioMsExchange),
            ListType = typeof(List<TorbeLioMsExchange>))]
        public List<TorbeLioMsExchange> MsExchangeList;





        [DataSourceField(DBFieldName = "SalesForce", DirectoryFieldName = "SalesForce", DBIsIdentityField = false, ItemType = typeof(TorbeLioSalesForce))]
        public TorbeLioSalesForce SalesForce;
        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "SalesForceList", ItemType = typeof(TorbeLioSalesForce),
            ListType = typeof(List<TorbeLioSalesForce>))]
        public List<TorbeLioSalesForce> SalesForceList;


        [DataSourceField(DBFieldName = "GWTalkAcc", DirectoryFieldName = "GWTalkAcc", DBIsIdentityField = false, ItemType = typeof(TorbeLioGwTalk))]
        public TorbeLioGwTalk GWTalkAcc;


        [DataSourceField(DBFieldName = "Synchronization",
            DirectoryFieldName = "Synchronization", DBIsIdentityField = false, ItemType = typeof(TorbeLioSynchronization))]
        public TorbeLioSynchronization Synchronization;

        /// <summary>
        /// The primary XMPP account. IsAccountExist, FindAccountByDomain and GetIMList look at it
        /// together with ImList.
        /// </summary>
        [DataSourceField(DBFieldName = "IM", DirectoryFieldName = "IM", DBIsIdentityField = false, ItemType = typeof(TorbeLioIM))]
        public TorbeLioIM IM;

        /// <summary>
        /// Stored under the name "DialRules", not the field name, so renaming the field leaves
        /// stored data readable while changing the attribute does not.
        /// </summary>
        [DataSourceField(DBFieldName = "DialRules", DirectoryFieldName = "DialRules", DBIsIdentityField = false, ItemType = typeof(TorbeLioDialLogic))]
        public TorbeLioDialLogic DialLogic;

        [DataSourceField(DBFieldName = "Proxy", DirectoryFieldName = "Proxy", DBIsIdentityField = false, ItemType = typeof(TorbeLioProxy))]
        public TorbeLioProxy Proxy;

        [DataSourceField(DBFieldName = "SignalR", DirectoryFieldName = "SignalR", DBIsIdentityField = false, ItemType = typeof(TorbeLioSignalR))]
        public TorbeLioSignalR SignalR;

        [DataSourceField(DBFieldName = "ChatHistory", DirectoryFieldName = "ChatHistory", DBIsIdentityField = false, ItemType = typeof(TorbeLioChatHistory))]
        public TorbeLioChatHistory ChatHistory;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "IMList", ItemType = typeof(TorbeLioIM),
            ListType = typeof(List<TorbeLioIM>))]
        public List<TorbeLioIM> ImList;

        /// <summary>
        /// Novell accounts reuse the TorbeLioIM type; IsAccountExist matches them by UserID and
        /// Host.
        /// </summary>
        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "NovellAccounts", ItemType = typeof(TorbeLioIM),
            ListType = typeof(List<TorbeLioIM>))]
        public List<TorbeLioIM> NovellAccounts;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "SkypeAccounts", ItemType = typeof(TorbeLioSkype),
            ListType = typeof(List<TorbeLioSkype>))]
        public List<TorbeLioSkype> SkypeAccounts;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "LyncAccounts", ItemType = typeof(TorbeLioLync),
            ListType = typeof(List<TorbeLioLync>))]
        public List<TorbeLioLync> LyncAccounts;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "TwitterTokens", ItemType = typeof(TorbeLioTwitter),
            ListType = typeof(List<TorbeLioTwitter>))]
        public List<TorbeLioTwitter> TwitterTokens;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "LinkedInTokens", ItemType = typeof(TorbeLioLinkedIn),
            ListType = typeof(List<TorbeLioLinkedIn>))]
        public List<TorbeLioLinkedIn> LinkedInTokens;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "FacebookTokens", ItemType = typeof(TorbeLioFacebookSocialMedia),
            ListType = typeof(List<TorbeLioFacebookSocialMedia>))]
        public List<TorbeLioFacebookSocialMedia> FacebookTokens;


        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "GoogleTokens", ItemType = typeof(TorbeLioGoogleSocialMedia),
            ListType = typeof(List<TorbeLioGoogleSocialMedia>))]
        public List<TorbeLioGoogleSocialMedia> GoogleTokens;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "DropboxTokens", ItemType = typeof(TorbeLioDropbox),
            ListType = typeof(List<TorbeLioDropbox>))]
        public List<TorbeLioDropbox> DropboxTokens;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "AIMAccounts", ItemType = typeof(TorbeLioAIM),
      ListType = typeof(List<TorbeLioAIM>))]
        public List<TorbeLioAIM> AIMAccounts;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "FacebookAccounts", ItemType = typeof(TorbeLioFB),
    ListType = typeof(List<TorbeLioFB>))]
        public List<TorbeLioFB> FBAccounts;

        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "ICQAccounts", ItemType = typeof(TorbeLioICQ),
    ListType = typeof(List<TorbeLioICQ>))]
        public List<TorbeLioICQ> ICQAccounts;

        [DataSourceField(DBFieldName = "MessagingWindow", DirectoryFieldName = "MessagingWindow", DBIsIdentityField = false,
    ItemType = typeof(TorbeLioMessagingWindow))]
        public TorbeLioMessagingWindow MessagingWindow;

        [DataSourceField(DBFieldName = "MessagingWindowFonts", DirectoryFieldName = "MessagingWindowFonts", DBIsIdentityField = false,
    ItemType = typeof(TorbeLioMessagingFonts))]
        public TorbeLioMessagingFonts MessagingWindowFonts;

        [DataSourceField(DBFieldName = "OnlineAddressBook", DirectoryFieldName = "OnlineAddressBook", DBIsIdentityField = false)]
        public string OnlineAddressBook;

        [DataSourceField(DBFieldName = "OnlineAddressBookExchange", DirectoryFieldName = "OnlineAddressBookExchange", DBIsIdentityField = false)]
        public string OnlineAddressBookExchange;

        [DataSourceField(DBFieldName = "RegistrationSkipped", DirectoryFieldName = "RegistrationSkipped", DBIsIdentityField = false)]
        public bool RegistrationSkipped;
        /// <summary>
        /// ActiveProfile picks from this list by ActiveProfileName, and NewActivProfile replaces
        /// entries in it.
        /// </summary>
        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "Profile", ItemType = typeof(TorbeLio),
            ListType = typeof(List<TorbeLio>))]
        public List<TorbeLio> Profiles;

        /// <summary>
        /// Readonly, so the list reference cannot be replaced after construction; every SIP lookup
        /// below still checks it for null.
        /// </summary>
        [DataSourceList(DirectoryItemName = "item", DirectoryListName = "SIP", ItemType = typeof(TorbeLioSip),
            ListType = typeof(List<TorbeLioSip>))]
        public readonly List<TorbeLioSip> Sip;

        public static GetUserEmailFromGWCollbackHandler GetUserEmailFromGWCollback;

        [DataSourceField(DBFieldName = "UnlockKey", DirectoryFieldName = "UnlockKey", DBIsIdentityField = false)]
        public string UnlockKey;

        #region Authorisation
        /// <summary>
        /// Static and set once when the type initializes. ComputeHash and VerifyHash both receive
        /// it, so a stored hash is checked with the same value it was made with as long as this
        /// stays unchanged.
        /// </summary>
        public static string PasswordHashAlgoritm = new Crypt()._MD5;
        [DataSourceField(DBFieldName = "PasswordHash", DirectoryFieldName = "PasswordHash", DBIsIdentityField = false)]
        public string PasswordHash;


        public bool CheckPassword(string paramPassword)
        {
            // Delegates the whole comparison to HashWorks, passing the plain password, the shared
            // algorithm and the stored hash.
            return (HashWorks.VerifyHash(paramPassword, PasswordHashAlgoritm, PasswordHash));
        }

        public bool SetNewPassword(string paramNewPassword, string paramOldPassword)
        {

            // The old password is accepted if it verifies or if no hash is set yet. A new profile
            // with PasswordHash equal to string.Empty takes any old password, but a null hash does
            // not pass the second test.
            if ((CheckPassword(paramOldPassword)) || (PasswordHash == string.Empty))
            {
                // The new hash replaces the old one at once; the plain password is not stored.
                PasswordHash = HashWorks.ComputeHash(paramNewPassword, PasswordHashAlgoritm, null);
                return true;
            }
            // A wrong old password leaves PasswordHash unchanged.
            return false;
        }
        #endregion


        /// <summary>
        /// Matching rules differ by protocol. Novell and XMPP compare AuthName and Domain with
        /// UserID and Host, ignoring case under the current culture. AIM and ICQ compare AuthName,
        /// then the password with an exact ordinal match. Any other protocol value returns false.
        /// </summary>
        public bool IsAccountExist(IAccount account, EnumLibPurpleProtocol protocolType)
        {
            bool isAccountExist = false;
            switch (protocolType)
            {
                case EnumLibPurpleProtocol.Novell:
                    foreach (TorbeLioIM _account in NovellAccounts)
                        if (account.AuthName.Equals(_account.UserID, StringComparison.CurrentCultureIgnoreCase) &&
                            account.Domain.Equals(_account.Host, StringComparison.CurrentCultureIgnoreCase))
                        {
                            isAccountExist = true;
                            break;
                        }
                    break;
                case EnumLibPurpleProtocol.AIM:
                    foreach (TorbeLioAIM _account in AIMAccounts)
                        if (account.AuthName.Equals(_account.UserID, StringComparison.CurrentCultureIgnoreCase) &&
                            account.Password.Equals(_account.Password, StringComparison.Ordinal))
                        {
                            isAccountExist = true;
                            break;
                        }
                    break;
                case EnumLibPurpleProtocol.ICQ:
                    foreach (TorbeLioICQ _account in ICQAccounts)
                        if (account.AuthName.Equals(_account.UserID, StringComparison.CurrentCultureIgnoreCase) &&
                            (account.Password.Equals(_account.Password, StringComparison.Ordinal)))
                        {
                            isAccountExist = true;
                            break;
                        }
                    break;
                case EnumLibPurpleProtocol.XMPP:
                    // XMPP checks the primary IM account first and scans ImList only when that
                    // fails.
                    if (account.AuthName.Equals(IM.UserID, StringComparison.CurrentCultureIgnoreCase) &&
                                account.Domain.Equals(IM.Host, StringComparison.CurrentCultureIgnoreCase))
                        isAccountExist = true;
                    else
                        foreach (TorbeLioIM _account in ImList)
                            if (
                                account.AuthName.Equals(_account.UserID, StringComparison.CurrentCultureIgnoreCase) &&
                                account.Domain.Equals(_account.Host, StringComparison.CurrentCultureIgnoreCase))
                            {
                                isAccountExist = true;
                                break;
                            }
                    break;
            }
            return isAccountExist;
        }

        /// <summary>
        /// Any exception in the lookup, such as from a null account, is caught and reported as
        /// false. A null Sip list also gives false.
        /// </summary>
        public bool IsAccountExist(VellaNix.IAccount account)
        {
            bool isAccountExist = false;
            try
            {
                string userName = account.Username;
                string domain = account.Domain;
                if (Sip != null)
                {
                    // GetProfileSip returns null for an empty user name or domain, so such
                    // accounts count as absent.
                    TorbeLioSip profile = GetProfileSip(userName, domain);
                    isAccountExist = !(profile == null);
                }
            }
            catch { }
            return isAccountExist;

        }
        

        /// <summary>
        /// True when an enabled Google token of the profile is the timeline account's
        /// </summary>
        public bool IsAccountExist(CommunicationProviders.Providers.GooglePlus.GPTimelineAccount account)
        {
            return GoogleTokens.Any(t => t.Enabled && string.Equals(t.UserID, account.ID, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// True when an enabled LinkedIn token of the profile is the timeline account's
        /// </summary>
        public bool IsAccountExist(CommunicationProviders.Providers.LinkedIn.LinkedInTimelineAccount account)
        {
            return LinkedInTokens.Any(t => t.Enabled && string.Equals(t.UserID, account.ID, StringComparison.CurrentCultureIgnoreCase));
        }

        public bool NeedCreateNewProfile
        {
            // True when no GWTalkAcc exists or its UserID is null or empty.
            get { return (GWTalkAcc == null) || (string.IsNullOrEmpty(GWTalkAcc.UserID)); }
        }

        public TorbeLio ActiveProfile
        {
            // Returns the first profile whose ProfileName equals ActiveProfileName under a
            // case-sensitive match, otherwise the first profile, otherwise null. With profiles
            // "Home" and "Work" and ActiveProfileName "work", nothing matches and "Home" is
            // returned.
            get
            {

                foreach (TorbeLio profile in Profiles)
                    if (ActiveProfileName == profile.ProfileName)
                        return profile;
                if (Profiles.Count > 0)
                    return Profiles[0];
                return null;
            }
            set
            {
                { 
                    // The name is cleared first, so a value that is not in Profiles leaves it
                    // empty and the getter falls back to the first profile. The loop does not
                    // break, so if several profiles equal the value, the last one's name wins.
                    ActiveProfileName = string.Empty;
                    foreach (TorbeLio profile in Profiles)
                        if (profile.Equals(value))
                            ActiveProfileName = profile.ProfileName;
                }
            }

        }

        /// <summary>
        /// Swaps in newProfile for the first stored profile with the same name (case-sensitive). If
        /// none matches, nothing is added. ActiveProfileName is not touched, so if the replaced
        /// profile was active, the new one is active now.
        /// </summary>
        public void NewActivProfile(TorbeLio newProfile)
        {
            for (int i = 0; i < Profiles.Count; i++)
                if (Profiles[i].ProfileName.Equals(newProfile.ProfileName))
                {
                    Profiles[i] = newProfile;
                    return;
                }

        }

        public TorbeLioSip GetProfileSip(string userId, string host)
        {
            // Returns null when Sip is null or either key is empty. Otherwise returns the first
            // entry that FunctionsForAccount.IsEqualByHostAndUserId matches; note it takes host
            // before user ID, while this method takes them the other way round.
            if ((Sip != null) && (!string.IsNullOrEmpty(userId)) && (!string.IsNullOrEmpty(host)))
                return (Sip.Where(p => FunctionsForAccount.IsEqualByHostAndUserId(p.Host, p.UserID, host, userId)).
                            FirstOrDefault());
            return null;
        }

        public TorbeLioSip GetDefaultSip()
        {
            // The first entry flagged IsDefault, or null when there is none or Sip is null.
            return (null == Sip) ? null : Sip.Where(p => p.IsDefault).FirstOrDefault();
        }

        /// <summary>
        /// Only Xmpp is handled. The primary IM account is tested first, so a match on it comes
        /// first in the result, ahead of ImList matches in list order.
        /// </summary>
        public List<TorbeLioIM> FindAccountByDomain(string accountDomain, AccountType accountType)
        {
            List<TorbeLioIM> result = new List<TorbeLioIM>();
            switch (accountType)
            {
                case AccountType.Xmpp:
                    if (IM.EqualDomain(accountDomain))
                        result.Add(IM);
                    foreach (TorbeLioIM account in ImList)
                        if (account.EqualDomain(accountDomain))
                            result.Add(account);
                    break;

                default:
                    // Every other account type throws NotImplementedException with a localized
                    // message that includes the type.
                    throw new NotImplementedException(string.Format(Localization.GetString("ERROR_UNEXPECTED_ACCOUNT_TYPE"), accountType));
            }
            return result;
        }


        /// <summary>
        /// The Google+ timeline account: the first Google token, or an empty, disabled one
        /// </summary>
        public TorbeLioGoogleSocialMedia GPlusAccount
        {
            // The fallback is a fresh instance on each call and is not added to GoogleTokens, so
            // changes made to it are not kept.
            get { return GoogleTokens.FirstOrDefault() ?? new TorbeLioGoogleSocialMedia(); }
        }

        /// <summary>
        /// The LinkedIn timeline account: the first LinkedIn token, or an empty, disabled one
        /// </summary>
        public TorbeLioLinkedIn LinkedIn
        {
            // As with GPlusAccount, the fallback is new on each call and not stored in
            // LinkedInTokens.
            get { return LinkedInTokens.FirstOrDefault() ?? new TorbeLioLinkedIn(); }
        }

        public TorbeLioFB GetFacebook()
        {
            // Null when FBAccounts is empty.
            return FBAccounts.FirstOrDefault();
        }

        public TorbeLioIM GetGoogleTalk()
        {
            IEnumerable<TorbeLioIM> imList = this.GetIMList();
            // Searches through GetIMList, where ImList entries come before the primary IM, so an
            // ImList match wins over IM. IM is only searched when its UserID and Host are set.
            return imList.FirstOrDefault(item => XmppDomainNames.IsGoogleTalk(item.Host));
        }

        public TorbeLioIM GetVKontakte()
        {
            IEnumerable<TorbeLioIM> imList = this.GetIMList();
            return imList.FirstOrDefault(item => XmppDomainNames.IsVkontakte(item.Host));
        }

        public List<TorbeLioIM> GetXMPP()
        {
            // Returns a new list of the plain XMPP accounts: everything from GetIMList except
            // VKontakte, Google Talk and Facebook hosts.
            return this.GetIMList().Where(account => !XmppDomainNames.IsVkontakte(account.Host) && !XmppDomainNames.IsGoogleTalk(account.Host) && !XmppDomainNames.IsFacebook(account.Host)).ToList();
        }

        public IEnumerable<TorbeLioIM> GetIMList()
        {
            // Builds a fresh list, so callers may change it without touching ImList.
            var list = new List<TorbeLioIM>();
            if (this.ImList != null)
            {
                list.AddRange(this.ImList);
            }
            // The primary IM is appended last, and only when both UserID and Host are non-empty.
            // With two ImList entries and IM having UserID "a" but an empty Host, the result holds
            // just the two.
            if (this.IM != null && !string.IsNullOrEmpty(this.IM.UserID) && !string.IsNullOrEmpty(this.IM.Host))
            {
                list.Add(this.IM);
            }
            return list;
        }

        public int GetCurrentSipAccountCount()
        {
            return (Sip == null) ? 0 : Sip.Count;
        }

        public int GetCurrentIMAccountCount(AccountType type)
        {
            IEnumerable<TorbeLioIM> list = GetIMList();
            // Counts over GetIMList, so the primary IM counts only when fully set.
            return list.Count(item => IsAccountType(item, type));
        }

        private static bool IsAccountType(TorbeLioIM account, AccountType type)
        {
            switch (type)
            {
                case AccountType.Facebook:
                    return XmppDomainNames.IsFacebook(account.Host);
                case AccountType.GoogleTalk:
                    return XmppDomainNames.IsGoogleTalk(account.Host);
                // Types other than Facebook and GoogleTalk match every account. Counting
                // AccountType.Xmpp therefore includes Facebook and Google Talk hosts too.
                default:
                    return true;
            }
        }

        public void SaveProfiler(string path)
        {
            // A null path returns without saving or reporting anything.
            if (path == null)
                return;
            lock (_lockSave)
            {
                DataSourceXML _DataSource = new DataSourceXML();
                // An error opening the file propagates to the caller; the lock and the stream are
                // released on the way out.
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
                {
                    _DataSource.ElementName = @"GWTalk";
                    _DataSource.XMLStream = fs;
                    // OpenOrCreate keeps an existing file's bytes, so truncating before SaveObject
                    // stops a shorter new document from leaving old trailing data behind.
                    fs.SetLength(0);
                    // Writes this whole object, with "GWTalk" as the element name set above,
                    // through the mapped fields and lists.
                    _DataSource.SaveObject(this);
                }
            }
        }
    }
}
