// The product's licence state. The licence file lies in the user's or in all users' folder; it
// counts only when the licence runtime (Licensing.CryptoUtils) verifies it, which this program
// cannot do, so without a verified licence the client runs in free mode and no feature is allowed.
using System;
using System.IO;
using ElleLia.Common;
using Licensing;

namespace SkyLock
{
    public static class LicenseManager
    {
        private static LicenseStatus _status = LicenseStatus.FreeStatus();

        public static LicenseStatus LicenseStatus
        {
            get { return _status; }
        }

        public static bool IsFreeMode
        {
            get { return _status.Mode == LicenseMode.StaticFreeware || _status.Mode == LicenseMode.DynamicFreeware; }
        }

        public static bool IsValidLicense
        {
            get
            {
                return _status.Mode == LicenseMode.StaticLicense || _status.Mode == LicenseMode.DynamicLicense ||
                       _status.Mode == LicenseMode.CounterPathLicence;
            }
        }

        public static bool NeedUpdateSkype
        {
            get { return false; }
        }

        /// <summary>
        /// Reads the licence of the current user, else the one of all users.
        /// </summary>
        public static void CheckLicense()
        {
            _status = LicenseStatus.FreeStatus();
            foreach (var path in LicensePaths())
            {
                if (!File.Exists(path)) continue;
                if (Verify(File.ReadAllBytes(path)))
                {
                    _status = new LicenseStatus(LicenseMode.StaticLicense, "License");
                }
                return;
            }
        }

        public static bool IsAllowed(string feature)
        {
            return IsValidLicense;
        }

        public static bool IsAllowed(string feature, int count)
        {
            return IsValidLicense;
        }

        public static int GetLeftTrialDays()
        {
            return 0;
        }

        public static void SaveLicense(bool isLocal, FileInfo file)
        {
            var folder = isLocal ? ApplicationFolders.GetLocalLicenseFilePath() : ApplicationFolders.GetGlobalLicenseFilePath();
            Directory.CreateDirectory(folder);
            file.CopyTo(Path.Combine(folder, LicenseHalper.LicenseFileName), true);
            CheckLicense();
        }

        public static void SaveLicense(string fullPath, byte[] key)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            File.WriteAllBytes(fullPath, key);
            CheckLicense();
        }

        public static void DeleteLicense()
        {
            foreach (var path in LicensePaths())
            {
                if (File.Exists(path)) File.Delete(path);
            }
            _status = LicenseStatus.FreeStatus();
        }

        /// <summary>
        /// A licence the runtime can't check is not a licence.
        /// </summary>
        private static bool Verify(byte[] data)
        {
            try
            {
                return CryptoUtils.Verify(data);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static string[] LicensePaths()
        {
            return new[]
            {
                Path.Combine(ApplicationFolders.GetLocalLicenseFilePath(), LicenseHalper.LicenseFileName),
                Path.Combine(ApplicationFolders.GetGlobalLicenseFilePath(), LicenseHalper.LicenseFileName)
            };
        }
    }

    public class LicenseStatus
    {
        public LicenseStatus(LicenseMode mode, string licenseTypeName)
        {
            Mode = mode;
            LicenseTypeName = licenseTypeName;
            Info = new LicenseInfo();
        }

        public LicenseMode Mode { get; private set; }
        public string LicenseTypeName { get; private set; }
        public LicenseInfo Info { get; private set; }

        internal static LicenseStatus FreeStatus()
        {
            return new LicenseStatus(LicenseMode.StaticFreeware, "Free");
        }
    }

    public class LicenseInfo
    {
        public Guid LicenseId { get; set; }
        public string Licensee { get; set; }
        public int PurchasedLicenseCount { get; set; }
        public DateTime UpgradeDate { get; set; }
    }

    /// <summary>
    /// Names of the features a licence grants, as IsAllowed takes them.
    /// </summary>
    public static class AllowedFeature
    {
        public const string RSipObject = "SipObject";
        public const string RSortByPresences = "SortByPresences";
        public const string RDefineTheQoSForSIP = "DefineTheQoSForSIP";
        public const string RDefineFoldersForIMHistory = "DefineFoldersForIMHistory";
        public const string RDefineFoldersForIncomingCalls = "DefineFoldersForIncomingCalls";
        public const string RDefineFoldersForMissedCalls = "DefineFoldersForMissedCalls";
        public const string RDefineFoldersForOutgoingCalls = "DefineFoldersForOutgoingCalls";
        public const string RDefineFoldersForSMSMessages = "DefineFoldersForSMSMessages";
        public const string RSendImEventsToGw = "SendImEventsToGw";
        public const string RSendNoteToGw = "SendNoteToGw";
        public const string RSendPhoneEventsToGw = "SendPhoneEventsToGw";
        public const string RSendRecordsToGw = "SendRecordsToGw";
        public const string RSendSmsEventsToGw = "SendSmsEventsToGw";
        public const string RAIMAccounts = "AIMAccounts";
        public const string RGoogleTalkAccounts = "GoogleTalkAccounts";
        public const string RGroupwiseAccounts = "GroupwiseAccounts";
        public const string RICQAccounts = "ICQAccounts";
        public const string RLyncAccounts = "LyncAccounts";
        public const string RMsExchangeAccounts = "MsExchangeAccounts";
        public const string RNovellAccounts = "NovellAccounts";
        public const string RSalesforceAccounts = "SalesforceAccounts";
        public const string RXmppAccounts = "XmppAccounts";
    }

    /// <summary>
    /// Marks a member with the licence feature it serves.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FeatureIdAttribute : Attribute
    {
        public FeatureIdAttribute(string featureId)
        {
            FeatureId = featureId;
        }

        public string FeatureId { get; private set; }
    }
}
