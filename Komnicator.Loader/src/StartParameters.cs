/*
 * The start's command line: the call, SMS and contact options and the bare flags, read before the
 * single-instance check. Kept apart from Program, the WPF application, so that it loads without WPF.
 */
using System;
using ElleLia;

namespace Komnicator.Loader
{
    public static class StartParameters
    {
        /// <summary>
        /// Keyed options carry a value glued on after one separator character; see ReadParameters.
        /// </summary>
        public const string RParameterSms = "-sendsms";
        public const string RParameterPhoneTo = "-phoneto";
        public const string RParameterContactName = "-contactName";
        public const string RParameterContactId = "-contactId";

        public static bool _skypeCall;
        public static bool _sendSms;
        public static bool _startInTray;

        public static string _phoneNumber = string.Empty;
        public static string _contactName = string.Empty;
        public static string _contactId = string.Empty;

        /// <summary>
        /// Arguments are scanned in order, and a later repeat of an option overwrites an earlier
        /// one; -phoneto and -sendsms both write _phoneNumber.
        /// </summary>
        public static void ReadParameters(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (ContainPhoneNumberParameter(args[i]))
                {
                    // Nine characters are the eight of "-phoneto" plus one separator; e.g.
                    // "-phoneto:12" gives "12".
                    _phoneNumber = args[i].Substring(9);
                    continue;
                }

                if (ContainSmsParameter(args[i]))
                {
                    _phoneNumber = args[i].Substring(9);
                    if (!string.IsNullOrEmpty(_phoneNumber))
                    {
                        _sendSms = true;
                    }
                    continue;
                }

                if (ContainContactNameParameter(args[i]))
                {
                    // Thirteen characters are the key length plus one separator.
                    _contactName = args[i].Substring(13);
                    if (!string.IsNullOrEmpty(_contactName) && _contactName.Contains("<"))
                    {
                        // Anything from the first '<' on is dropped; e.g. "Name <addr>" becomes
                        // "Name".
                        _contactName = _contactName.Substring(0, _contactName.IndexOf('<')).Trim();
                    }

                    continue;
                }

                if (ContainContactIdParameter(args[i]))
                {
                    _contactId = args[i].Substring(11);
                    continue;
                }

                // The bare flags are matched exactly and case-sensitively, while the keyed options
                // ignore case.
                if (args[i].Equals("-tray"))
                {
                    _startInTray = true;
                    continue;
                }

                if (args[i].Equals("-skype"))
                {
                    _skypeCall = true;
                    continue;
                }

                if (args[i].Equals("-exlog"))
                {
                    ApplicationParametr.ExtendetLogging = true;
                    continue;
                }

                if (args[i].Equals("-debug"))
                {
                    ApplicationParametr.LibpurpleDebug = true;
                }
            }
        }

        /// <summary>
        /// A match needs more than two characters after the key, so at least two remain once the
        /// separator is skipped; "-phoneto:1" is rejected and "-phoneto:12" is accepted.
        /// </summary>
        private static bool ContainKey(string param, string paramKey)
        {
            return param.StartsWith(paramKey, StringComparison.CurrentCultureIgnoreCase) &&
                   param.Length > paramKey.Length + 2;
        }

        private static bool ContainPhoneNumberParameter(String param)
        {
            return ContainKey(param, RParameterPhoneTo);
        }

        private static bool ContainSmsParameter(String param)
        {
            return ContainKey(param, RParameterSms);
        }

        private static bool ContainContactNameParameter(String param)
        {
            return ContainKey(param, RParameterContactName);
        }

        private static bool ContainContactIdParameter(String param)
        {
            return ContainKey(param, RParameterContactId);
        }
    }
}
