/*
 * Limits how many contact entries of each kind can be added and checks the text of a new entry
 * against a pattern for its kind. Callers pass a declared type and a name, and BuddyTypeConverter
 * maps the pair to the type actually counted. They then test with CanAddNewBuddy, take a slot with
 * ReserveBuddyLimit and give it back with ReturnBuddy. The pattern objects are built once and
 * shared by all instances, while each instance keeps its own counts.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ElleLia.Common;
using ElleLia.Enums;
using System.ComponentModel;

namespace GUI.WPF.ContactDetails.Model
{
    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    internal class BuddyRestricter
    {
        static BuddyRestricter()
        {
            LicenseManager.Validate(typeof (BuddyRestricter));
            hy.SLV0fFIsptsZtjvFft17();
            // Compiled, case-insensitive patterns are created once per process, and several buddy
            // types below share the same instance.
            RNameAndDomainRegular = new Regex(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107658), RegexOptions.IgnoreCase | RegexOptions.Compiled);
            RSipRegular = new Regex(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107738), RegexOptions.IgnoreCase | RegexOptions.Compiled);
            RPhoneRegular = new Regex(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107804), RegexOptions.IgnoreCase | RegexOptions.Compiled);
            RGtalkRegular = new Regex(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107850), RegexOptions.IgnoreCase | RegexOptions.Compiled);
            RFacebookRegular = new Regex(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107946), RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        private static readonly Regex RNameAndDomainRegular;
        private static readonly Regex RSipRegular;
        private static readonly Regex RPhoneRegular;
        private static readonly Regex RGtalkRegular;
        private static readonly Regex RFacebookRegular;

        /// <summary>
        /// Maps each type to its remaining slots. A type missing from this map counts as not
        /// allowed.
        /// </summary>
        private readonly Dictionary<BuddyType, int> _limitPool;
        /// <summary>
        /// Maps each type to the pattern its names must match. A type missing from this map accepts
        /// any name.
        /// </summary>
        private readonly Dictionary<BuddyType, Regex> _regexps;

        public BuddyRestricter()
        {
            hy.SLV0fFIsptsZtjvFft17();
            _limitPool = new Dictionary<BuddyType, int>();
            _regexps = new Dictionary<BuddyType, Regex>();

            InitializeLimitPool();
            InitializeBuddyTypesRegexps();
        }

        /// <summary>
        /// Types with no pattern, such as OtherPhone, always pass. A null name
        /// for a type that has a pattern makes IsMatch throw ArgumentNullException.
        /// </summary>
        public bool ValidateBuddyName(BuddyType type, string name)
        {
            return !_regexps.ContainsKey(type) || _regexps[type].IsMatch(name);
        }

        public bool CanAddNewBuddy(BuddyType type, string name)
        {
            BuddyType realBuddyType = ConvertBuddyType(type, name);

            return CanAddNewBuddy(realBuddyType);
        }

        /// <summary>
        /// True while the remaining count is zero or more, and false once a reservation has pushed
        /// it to -1.
        /// </summary>
        public bool BuddyTypeLimitIsOK(BuddyType type)
        {
            if (!_limitPool.ContainsKey(type))
            {
                return false;
            }

            return _limitPool[type] > -1;
        }

        /// <summary>
        /// Any nonzero count returns true, including a negative count left by an over-reservation.
        /// </summary>
        private bool CanAddNewBuddy(BuddyType type)
        {
            if (!_limitPool.ContainsKey(type))
            {
                return false;
            }

            return _limitPool[type] != 0;
        }

        /// <summary>
        /// The name takes part in choosing the counted type, so the same name must be passed later
        /// to ReturnBuddy to credit the same pool.
        /// </summary>
        public bool ReserveBuddyLimit(BuddyType type, string name)
        {
            BuddyType realType = ConvertBuddyType(type, name);

            return ReserveBuddyLimit(realType);
        }

        private static BuddyType ConvertBuddyType(BuddyType type, string name)
        {
            return BuddyTypeConverter.SetUpBuddyType(type, name);
        }
        
        
        /// <summary>
        /// Always decrements, even past zero. For PHONE starting at 3, three calls leave 2, 1 and 0
        /// and return true, and a fourth leaves -1 and returns false. A type absent from the pool
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        private bool ReserveBuddyLimit(BuddyType type)
        {
            _limitPool[type] = _limitPool[type] - 1;

            return _limitPool[type] >= 0;
        }

        public void ReturnBuddy(BuddyType type, string name)
        {
            BuddyType realType = BuddyTypeConverter.SetUpBuddyType(type, name);

            // Unknown types are ignored. There is no upper bound, so extra returns can raise a
            // count above its starting limit.
            if (_limitPool.ContainsKey(realType))
            {
                _limitPool[realType] = _limitPool[realType] + 1;
            }
        }
        
        private void InitializeLimitPool()
        {
            // The pool is filled only when this guard returns true. Otherwise it stays empty and
            // every limit check returns false.
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(1564))
            {
                _limitPool.Add(BuddyType.SIP, 9);
                _limitPool.Add(BuddyType.XMPP, 9);
                _limitPool.Add(BuddyType.Facebook, 3);
                _limitPool.Add(BuddyType.GoogleTalk, 3);
                _limitPool.Add(BuddyType.PHONE, 3);
                _limitPool.Add(BuddyType.HomePhone, 3);
                _limitPool.Add(BuddyType.OfficePhone, 3);
                _limitPool.Add(BuddyType.MobilePhone, 3);
                _limitPool.Add(BuddyType.OtherPhone, 3);
            }
        }

        private void InitializeBuddyTypesRegexps()
        {
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(1568))
                return;
            // Several types share one pattern (the phone types share the phone pattern), so
            // changing a shared regex changes all of them.
            _regexps.Add(BuddyType.SIP, RSipRegular);
            _regexps.Add(BuddyType.XMPP, RNameAndDomainRegular);
            _regexps.Add(BuddyType.Facebook, RFacebookRegular);
            _regexps.Add(BuddyType.GoogleTalk, RGtalkRegular);
            _regexps.Add(BuddyType.PHONE, RPhoneRegular);
            _regexps.Add(BuddyType.HomePhone, RPhoneRegular);
            _regexps.Add(BuddyType.OfficePhone, RPhoneRegular);
            _regexps.Add(BuddyType.MobilePhone, RPhoneRegular);
        }
    }
}
