/*
 * Static rules that decide whether a new messaging account may be added beside existing ones, plus
 * helpers for comparing accounts and building an account id string. Most checks walk an account
 * collection, taken either from a TorbeLioManager or from a plain list, and compare hosts and user
 * IDs with culture-aware, case-insensitive equality. An account on the same host blocks the new
 * one unless IsDomainCanDuplicate accepts the domain and IsAccountInDifferentInstance finds
 * different prefixes on the two user IDs. Other checks only ask whether any account of a kind
 * exists, or count kinds through counters that the caller holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Common;
using GarviDex.Common;
using GarviDex.Objects;
using GarviDex.UI;

namespace GarviDex.Common
{
    public static class FunctionsForAccount
    {
        /// <summary>
        /// Prefixes that IsAccountInDifferentInstance looks for at the start of user IDs; a pair is
        /// accepted only when each side carries a different one of the two.
        /// </summary>
        private const string RPrefix0006 = "0006";
        private const string RPrefix2318 = "2318";
        /// <summary>
        /// The only two domains on which IsDomainCanDuplicate allows more than one account.
        /// </summary>
        private const string RPhoneDomainCh = "phone.provider-ch.example";
        private const string RPhoneDomainEu = "phone.provider-eu.example";

        public static bool IsEqualByHostAndUserId(
            string firstAccountHost, string firstAccountUserId,
            string secondAccountHost, string secondAccountUserID)
        {
            // Host and user ID must both match, ignoring case under the current culture; a null
            // first host throws instead of returning false.
            return firstAccountHost.Equals(secondAccountHost, StringComparison.CurrentCultureIgnoreCase) &&
                   firstAccountUserId.Equals(secondAccountUserID, StringComparison.CurrentCultureIgnoreCase);
        }

        public static bool IsEqualByHostAndUserIdAndPort(
            string firstAccountHost, string firstAccountUserId, int firstAccountPort,
            string secondAccountHost, string secondAccountUserId, int secondAccountPort)
        {
            // Same rule as IsEqualByHostAndUserId, with ports also compared exactly: host A, user
            // Bob, port 5222 equals host a, user bob, port 5222, but not the same pair on port
            // 5223.
            return firstAccountHost.Equals(secondAccountHost, StringComparison.CurrentCultureIgnoreCase) &&
                   firstAccountUserId.Equals(secondAccountUserId, StringComparison.CurrentCultureIgnoreCase) &&
                   (firstAccountPort == secondAccountPort);

        }

        public static bool IsAccountEquals(this TorbeLioIM account, TorbeLioIM account2)
        {
            // Extension form that compares two accounts on Host, UserID and Port through the rule
            // above; account must be non-null.
            return IsEqualByHostAndUserIdAndPort(
                account.Host, account.UserID, account.Port,
                account2.Host, account2.UserID, account2.Port);
        }

        public static AccountType ResolveAccountTypeByDomainXmpp(string domain)
        {
            // A null or empty domain, or one matched by none of the three XmppDomainNames checks,
            // resolves to plain Xmpp. The checks run in the order shown, and the first match wins.
            AccountType type = AccountType.Xmpp;
            if (String.IsNullOrEmpty(domain))
            {
                return type;
            }
            if (XmppDomainNames.IsFacebook(domain))
            {
                return AccountType.Facebook;
            }
            if (XmppDomainNames.IsGoogle(domain))
            {
                return AccountType.GoogleTalk;
            }
            if (XmppDomainNames.IsVkontakte(domain))
            {
                return AccountType.Vkontakte;
            }
            return type;
        }

        public static bool IsNovellAccountCanBeAdd(TorbeLioManager profiler, string domain, string userName)
        {
            bool isValid = true;

            // Only accounts on the same host, compared without regard to case, can reject the new
            // one; with none on that host the result stays true. The loop stops at the first
            // rejection, so isValid then holds false.
            foreach (TorbeLioIM account in profiler.NovellAccounts)
            {
                if (account.Host.Equals(domain, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Example: an existing 2318-prefixed user on RPhoneDomainCh and a new
                    // 0006-prefixed user give true. Two 2318-prefixed users, or any pair on
                    // another domain, give false.
                    isValid = IsDomainCanDuplicate(domain) && IsAccountInDifferentInstance(account.UserID, userName);
                    if (!isValid)
                    {
                        break;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Check Skype account exist
        /// </summary>
        /// <param name="profiler"></param>
        /// <returns></returns>
        public static bool IsSkypeAccountMoreThenOne(TorbeLioManager profiler)
        {
            // True as soon as the list holds at least one Skype account.
            return profiler.SkypeAccounts.Count > 0;
        }

        /// <summary>
        /// Check Novell account exist
        /// </summary>
        /// <param name="profiler"></param>
        /// <returns></returns>
        public static bool IsNovellAccountMoreThenOne(TorbeLioManager profiler)
        {
            return profiler.NovellAccounts.Count > 0;
        }

        /// <summary>
        /// Check AIM account exist
        /// </summary>
        /// <param name="profiler"></param>
        /// <returns></returns>
        public static bool IsAIMAccountMoreThenOne(TorbeLioManager profiler)
        {
            return profiler.AIMAccounts.Count > 0;
        }

        /// <summary>
        /// Check facebook account exists
        /// </summary>
        /// <param name="profiler"></param>
        /// <returns></returns>
        public static bool IsFacebookAccountMoreThenOne(TorbeLioManager profiler)
        {
            // Looks through every account in ImList rather than a dedicated list, classifying each
            // by its Host through XmppDomainNames; true when any host matches.
            return profiler.ImList.Any(a => XmppDomainNames.IsFacebook(a.Host));
        }

        public static bool IsGoogleTalkAccountMoreThenOne(TorbeLioManager profiler)
        {
            return profiler.ImList.Any(a => XmppDomainNames.IsGoogle(a.Host));
        }

        public static bool IsVkontakteTalkAccountMoreThenOne(TorbeLioManager profiler)
        {
            return profiler.ImList.Any(a => XmppDomainNames.IsVkontakte(a.Host));
        }

        public static bool IsTwitterMoreThenOne(TorbeLioManager profiler)
        {
            return profiler.TwitterTokens.Count > 0;
        }        

        /// <summary>
        /// Check Skype account exist
        /// </summary>
        /// <param name="profiler"></param>
        /// <param name="userId">Login</param>
        /// <returns></returns>
        public static bool IsSkypeAccountExist(TorbeLioManager profiler, string userId)
        {
            // Case-insensitive lookup by UserID under the current culture; true when any Skype
            // account matches.
            var profile = profiler.SkypeAccounts.FirstOrDefault(s => s.UserID.Equals(userId, StringComparison.CurrentCultureIgnoreCase));
            return profile != null;
        }

        /// <summary>
        /// Check AIM account exist
        /// </summary>
        /// <param name="profiler"></param>
        /// <param name="userid">Login</param>
        /// <returns></returns>
        public static bool IsAIMAccontExist(TorbeLioManager profiler, string userid)
        {
            var profile = profiler.AIMAccounts.FirstOrDefault(
                a => a.UserID.Equals(userid, StringComparison.CurrentCultureIgnoreCase));
            return profile != null;
        }

        /// <summary>
        /// Check Twitter account exist
        /// </summary>
        /// <param name="profiler"></param>
        /// <param name="userid">Login</param>
        /// <returns></returns>
        public static bool IsTwitterExist(TorbeLioManager profiler, string userid)
        {
            var profile = profiler.TwitterTokens.FirstOrDefault(
                    t => t.UserID.Equals(userid, StringComparison.CurrentCultureIgnoreCase));
            return profile != null;
        }

        internal static bool IsLinkedInExist(TorbeLioManager profiler, string userid)
        {
            var advancedProfile = profiler.LinkedInTokens.FirstOrDefault(t => t.UserID.Equals(userid, StringComparison.CurrentCultureIgnoreCase));
            return advancedProfile != null;
        }

        /// <summary>
        /// Allow add only one Skype account
        /// </summary>
        /// <param name="profiler"></param>
        /// <param name="userId">Login</param>
        /// <returns></returns>
        public static bool IsSkypeAccountCanBeAdd(TorbeLioManager profiler, string userId)
        {
            // Both tests must pass. Because the second one requires the Skype list to be empty,
            // any existing Skype account, whatever its user ID, makes this false.
            return (!IsSkypeAccountExist(profiler, userId) && !IsSkypeAccountMoreThenOne(profiler));
        }

        /// <summary>
        /// Allow add only one AIM account
        /// </summary>
        /// <param name="profiler"></param>
        /// <param name="userId">Login</param>
        /// <returns></returns>
        public static bool IsAIMAccountCanBeAdd(TorbeLioManager profiler, string userId)
        {
            return (!IsAIMAccontExist(profiler, userId) && !IsAIMAccountMoreThenOne(profiler));
        }

        /// <summary>
        /// Allow add only one Twitter account
        /// </summary>
        /// <param name="profiler"></param>
        /// <param name="userId">Login</param>
        /// <returns></returns>
        public static bool ISTwitterCanBeAdd(TorbeLioManager profiler, string userId)
        {
            return (!IsTwitterExist(profiler, userId) && !IsTwitterMoreThenOne(profiler));
        }

        public static bool IsAIMAccountCanBeAdd(IEnumerable<IAccountType> accounts, string userName)
        {
            bool isValid = true;

            // Scans every entry without stopping early. An entry counts only when its ProtocolType
            // is AIM and it really is a TorbeLioAIM, so AIM-typed entries of another class are
            // ignored.
            foreach (var account in accounts)
            {
                if (account.ProtocolType == AccountType.AIM)
                {
                    TorbeLioAIM imAccount = account as TorbeLioAIM;
                    if (imAccount != null && imAccount.UserID.Equals(userName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        public static bool IsSkypeAccountCanBeAdd(IEnumerable<IAccountType> accounts, string userName)
        {
            bool isValid = true;

            foreach (var account in accounts)
            {
                if (account.ProtocolType == AccountType.Skype)
                {
                    TorbeLioSkype imAccount = account as TorbeLioSkype;
                    if (imAccount != null && imAccount.UserID.Equals(userName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        public static bool IsNovellAccountCanBeAdd(List<IAccountType> accounts, string domain, string userName)
        {
            bool isValid = true;

            foreach (var account in accounts)
            {
                // Unlike the TorbeLioManager overload, this checks any TorbeLioIM in the list,
                // whatever its ProtocolType; entries of other classes are skipped.
                TorbeLioIM imAccount = account as TorbeLioIM;
                if (imAccount != null && imAccount.Host.Equals(domain, StringComparison.CurrentCultureIgnoreCase))
                {
                    isValid = IsDomainCanDuplicate(domain) && IsAccountInDifferentInstance(imAccount.UserID, userName);
                    if (!isValid)
                    {
                        break;
                    }
                }
            }

            return isValid;
        }

        public static bool IsImAccountCanBeAdd(TorbeLioManager profiler, string domain, string userName)
        {
            // profiler.IM is checked first and must be non-null, since CheckImAccount reads its
            // Host. ImList entries are checked only if it passes, and checking stops at the first
            // rejection.
            TorbeLioIM imAccount = profiler.IM;
            bool isValid = CheckImAccount(imAccount, domain, userName);
            if (isValid)
            {
                foreach (var account in profiler.ImList)
                {
                    isValid = CheckImAccount(account, domain, userName);
                    if (!isValid)
                    {
                        break;
                    }
                }
            }
            return isValid;
        }

        public static bool IsImAccountCanBeAdd(List<IAccountType> accounts, string domain, string userName)
        {
            bool isValid = true;

            foreach (var account in accounts)
            {
                // Only the XMPP-family protocol types are checked; every other entry is passed
                // over.
                switch (account.ProtocolType)
                {
                    case AccountType.Xmpp:
                    case AccountType.Facebook:
                    case AccountType.GoogleTalk:
                    case AccountType.Vkontakte:
                        // Entries of these types must be TorbeLioIM. A failed cast gives null, and
                        // CheckImAccount would then throw when it reads Host.
                        TorbeLioIM imAccount = account as TorbeLioIM;
                        isValid = CheckImAccount(imAccount, domain, userName);
                        if (!isValid)
                        {
                            // Returns at the first conflict, so later entries are not examined.
                            return false;
                        }
                        break;
                }
            }

            return isValid;
        }

        private static bool CheckImAccount(TorbeLioIM account, string domain, string userName)
        {
            bool isValid = true;
            // A different host always allows the new account; on the same host, both the domain
            // rule and the user-ID prefix rule must accept it.
            if (domain.Equals(account.Host, StringComparison.CurrentCultureIgnoreCase))
            {
                isValid = FunctionsForAccount.IsDomainCanDuplicate(domain) && FunctionsForAccount.IsAccountInDifferentInstance(account.UserID, userName);
            }
            return isValid;
        }

        public static bool IsDomainCanDuplicate(string domain)
        {
            bool isValid = false;
            // Surrounding whitespace is dropped before comparing, so a listed domain with leading
            // or trailing spaces still matches; a null domain throws.
            domain = domain.Trim();
            if (domain.Equals(RPhoneDomainCh, StringComparison.CurrentCultureIgnoreCase))
            {
                isValid = true;
            }
            else if(domain.Equals(RPhoneDomainEu, StringComparison.CurrentCultureIgnoreCase))
            {
                isValid = true;
            }
            return isValid;
        }

        public static bool IsAccountInDifferentInstance(string firstUserName, string secondUserName)
        {
            bool isValid = false;
            // Prefix order does not matter, but the two IDs must carry different prefixes. 2318a
            // with 0006b, or 0006a with 2318b, gives true; 0006a with 0006b, or IDs that lack
            // either prefix, give false.
            if (firstUserName.StartsWith(RPrefix2318) && secondUserName.StartsWith(RPrefix0006))
            {
                isValid = true;
            }
            else if (firstUserName.StartsWith(RPrefix0006) && secondUserName.StartsWith(RPrefix2318))
            {
                isValid = true;
            }
            return isValid;
        }

        public static bool CheckAndCountXmpp(AccountType type, ref int countXmpp, ref int countFacebook, ref int countGoogleTalk)
        {
            // The caller owns the counters and passes the same variables for each account in turn.
            // Each call increments the counter for its type and reports false once that counter
            // passes 1.
            bool isCanAdd = true;
            switch (type)
            {
                case AccountType.Facebook:
                    countFacebook++;
                    if (countFacebook > 1)
                    {
                        isCanAdd = false;
                    }
                    break;
                case AccountType.GoogleTalk:
                    countGoogleTalk++;
                    if (countGoogleTalk > 1)
                    {
                        isCanAdd = false;
                    }
                    break;
                // Every type other than Facebook and GoogleTalk, Vkontakte included, shares
                // countXmpp. Example: starting at 0, a first Xmpp call makes it 1 and returns
                // true, and a second makes it 2 and returns false; the count keeps rising on later
                // calls.
                default:
                    countXmpp++;
                    if (countXmpp > 1)
                    {
                        isCanAdd = false;
                    }
                    break;
            }

            return isCanAdd;
        }

        public static string GetAccountId(string login, string host, int port)
        {
            // A null or empty login or host gives an empty id rather than a partial one.
            if (String.IsNullOrEmpty(login) || string.IsNullOrEmpty(host))
            {
                return string.Empty;
            }
            // Everything from the first slash onward is cut off: login user/home, host h and port
            // 5222 give user@h:5222.
            int index = login.IndexOf("/", StringComparison.Ordinal);
            if (index > -1)
            {
                login = login.Remove(index);
            }
            string accountId = !string.IsNullOrEmpty(host) ? String.Format("{0}@{1}", login, host) : String.Format("{0}", login);
            // A port of 0 or less is left out, so the same inputs with port 0 give user@h.
            if (port > 0)
            {
                accountId = accountId + String.Format(":{0}", port);
            }
            return accountId;
        }

    }
}
