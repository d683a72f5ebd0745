/*
 * Supplies the user-visible text for a settings UI as static read-only string properties. Most of
 * them pass a fixed resource key to Localization.GetString on every read and return the result
 * unchanged. Nothing is cached, so a caller that reads a property again gets whatever the lookup
 * returns at that moment. The one piece of shared state, the flag behind IsExchange, makes six
 * getters choose between two alternative keys, so it must be set before those labels are read. A
 * few getters reshape the text: two add a '*' prefix, one inserts a line break through
 * string.Format, and one returns literal English with no lookup.
 */
using System;
using Locale;

namespace GUI.WPF.Settings
{
    /// <summary>
    /// Being static, the class has no instances, so every caller in the process shares one flag
    /// value and one set of getters. Adding a label means adding a property here; nothing else in
    /// the class enumerates them.
    /// </summary>
    public static class LocalizationSettings
    {
        /// <summary>
        /// Starts false, so until IsExchange is assigned, the six flag-dependent getters below
        /// return the key from their else branch.
        /// </summary>
        private static bool _isExchange = false;

        /// <summary>
        /// A plain read/write wrapper with no change notification. Assigning it affects only later
        /// reads of the flag-dependent labels, and text already read keeps the value chosen at the
        /// time of that read.
        /// </summary>
        public static bool IsExchange
        {
            get { return _isExchange; }
            set { _isExchange = value; }
        }

        /// <summary>
        /// Every getter from here down looks its key up again on each access. A key has to match
        /// its resource entry character for character, so editing a key string changes which entry
        /// is fetched rather than the text of the existing entry.
        /// </summary>
        public static string SettingsHeader
        {
            get { return Localization.GetString("God_LBAppSettings_LBSettings"); }
        }

        public static string Accounts
        {
            get { return Localization.GetString("Accounts"); }
        }

        public static string EditAccountHeader
        {
            get { return Localization.GetString("God_LW_LBConfigureGW"); }
        }

        public static string Protocol
        {
            // Some keys, like this one, read as English phrases, while others are
            // identifier-style. GetString receives both forms the same way, so the shape of a key
            // says nothing about how it is resolved.
            get { return Localization.GetString("Account type:"); }
        }

        public static string AccountInfo
        {
            get { return Localization.GetString("God_Login_LBAuthentication"); }
        }

        public static string UserId
        {
            get { return Localization.GetString("God_Login_LBUserID"); }
        }

        public static string Password
        {
            get { return Localization.GetString("God_Login_LBPassword"); }
        }

        public static string StorageFolder
        {
            get { return Localization.GetString("Storage folder:"); }
        }

        public static string ForgotPassword
        {
            get { return Localization.GetString("God_Login_LBForgotPasswrd?"); }
        }

        public static string UseAutodiscover
        {
            get { return Localization.GetString("Use autodiscover"); }
        }

        public static string UseTheFollowingCredentials
        {
            get { return Localization.GetString("Use the following credentials"); }
        }

        public static string Domain
        {
            get { return Localization.GetString("Domain:"); }
        }

        public static string Port
        {
            get { return Localization.GetString("Port:"); }
        }

        /// <summary>
        /// The edit-account and add-account domain errors use different keys (this one and
        /// AddAccountErrorByDomain below), so a translation supplied for one does not carry over to
        /// the other.
        /// </summary>
        public static string EditAccountErrorByDomain
        {
            get { return Localization.GetString("Please specify a domain"); }
        }

        public static string AddAccountErrorByUserID
        {
            // The add-account user-ID error is looked up, while its edit-account counterpart
            // further down is not. Changing one of them leaves the other as it was.
            get { return Localization.GetString("God_Login_ERUserID"); }
        }

        public static string AddAccountErrorByDomain
        {
            get { return Localization.GetString("God_Login_ERRODomain"); }
        }

        /// <summary>
        /// Returns fixed English text without calling Localization.GetString, so it reads the same
        /// whatever language the lookup would otherwise serve.
        /// </summary>
        public static string EditAccountErrorByUserId
        {
            get { return "Please enter a username"; }
        }

        /// <summary>
        /// The looked-up text is used as the format string, and Environment.NewLine fills its {0}
        /// placeholder. For example, looked-up text "A{0}B" becomes "A", a line break, then "B".
        /// Text without {0} comes back unchanged, and text with unbalanced braces makes
        /// string.Format throw a FormatException.
        /// </summary>
        public static string LicenseError
        {
            get { return string.Format(Localization.GetString("The license for this version of "), Environment.NewLine); }
        }

        /// <summary>
        /// Prepends a literal '*' to the looked-up text. If the lookup returns "X", the property
        /// yields "*X". The asterisk is added outside the resource, so translators never see it.
        /// </summary>
        public static string Alias
        {
            get { return "*" + Localization.GetString("AliasIs"); }
        }

        /// <summary>
        /// Same '*' prefix as Alias, added in code rather than stored with the translation.
        /// </summary>
        public static string DialingPlan
        {
            get { return "*" + Localization.GetString("DialingPlanIs"); }
        }

        public static string GroupWise8
        {
            get { return Localization.GetString("GroupWise8"); }
        }

        public static string GroupWise7
        {
            get { return Localization.GetString("GroupWise7"); }
        }

        public static string GroupWise6
        {
            get { return Localization.GetString("GroupWise6.5"); }
        }

        public static string GroupWise12
        {
            get { return Localization.GetString("God_LWGW12_DetectedGW"); }
        }

        public static string UseSSL
        {
            get { return Localization.GetString("Use SSL"); }
        }

        public static string GroupWiseVersionLable
        {
            get { return Localization.GetString("God_LW_GW"); }
        }
        public static string SocialMediaAuthorizationEditText
        {
            get { return Localization.GetString("Enter PIN code"); }
        }

        public static string AuthorizeKomnikator
        {
            get { return Localization.GetString("Authorize Komunikator"); }
        }

        public static string StartAuthorizaKomnikator
        {
            get { return Localization.GetString("Start Authorization"); }
        }

        public static string EnterPin
        {
            get { return Localization.GetString("Enter PIN:"); }
        }

        public static string Audio
        {
            get { return Localization.GetString("God_LBMenu_Audio"); }
        }

        public static string Calls
        {
            get { return Localization.GetString("Calls"); }
        }

        public static string SMS
        {
            get { return Localization.GetString("Sms"); }
        }

        /// <summary>
        /// Because the class declares a property named System, the simple name System inside this
        /// class binds to that property rather than the namespace. That is why the code relies on
        /// the using directive and writes Environment, not System.Environment.
        /// </summary>
        public static string System
        {
            get { return Localization.GetString("God_RRSystem"); }
        }
        public static string Proxy
        {
            get { return Localization.GetString("God_LBProxy"); }
        }
        public static string Sync
        {
            get { return Localization.GetString("Sync"); }
        }
        public static string AddAccount
        {
            get { return Localization.GetString("God_Login_BTGWtAdd"); }
        }
        public static string Devices
        {
            get { return Localization.GetString("God_RedAudioSelectKrog"); }
        }
        public static string Profile
        {
            get { return Localization.GetString("God_LBFolderIteamGW"); }
        }
        public static string HeadSet
        {
            get { return Localization.GetString("God_RA_DeviceName"); }
        }
        public static string EchoCancellation
        {
            get { return Localization.GetString("God_Aud_CBEchoCanseler"); }
        }
        public static string BackgroundNoise
        {
            get { return Localization.GetString("God_Aud_AutomaticGain"); }
        }
        public static string Speaker
        {
            get { return Localization.GetString("God_RAHeader_Speackers"); }
        }
        public static string Microphone
        {
            get { return Localization.GetString("God_RAHeader_Micrpphone"); }
        }
        public static string Speakerphone
        {
            get { return Localization.GetString("God_RR_SpeakerPhone"); }
        }
        public static string Ringer
        {
            get { return Localization.GetString("God_RR_DefaultRing"); }
        }
        public static string Codecs
        {
            get { return Localization.GetString("Codecs"); }
        }
        public static string SelectedCodecs
        {
            get { return Localization.GetString("God_Codec_Selected"); }
        }
        public static string CodecDescriptionText
        {
            get { return Localization.GetString("Codec descriptionÖ"); }
        }
        public static string Name
        {
            get { return Localization.GetString("God_Codec_Name"); }
        }
        public static string Bitrate
        {
            get { return Localization.GetString("God_Codec_Bitrate"); }
        }
        public static string Fidenly
        {
            get { return Localization.GetString("God_Codec_Fide"); }
        }
        public static string BestQuality
        {
            get { return Localization.GetString("God_Codec_BestQuality"); }
        }
        public static string EventsSynchronization
        {
            get { return Localization.GetString("Events synchronization"); }
        }
        /// <summary>
        /// The first of six getters that read _isExchange at the moment of access. True selects the
        /// phrase-style key and false selects the identifier-style key. A read made before the flag
        /// is set therefore always returns the false branch.
        /// </summary>
        public static string SendPhoneEventsToGroupWise
        {
            get
            {
                if (_isExchange)
                    return Localization.GetString("Send phone events to Exchange");
                else
                    return Localization.GetString("God_GModul_SendNewPhoneEv");
            }
        }
        /// <summary>
        /// Shares its true-branch key with the SMS-folder getter further down. While the flag is
        /// set, both labels show identical text, and only the false branch tells them apart.
        /// </summary>
        public static string GroupWiseFolders
        {
            get
            {
                if (_isExchange)
                    return Localization.GetString("Exchange folders");
                else
                    return Localization.GetString("God_Modul_GWFolders");
            }
        }
        /// <summary>
        /// Unlike the flag-dependent getters around them, the dialed, received and missed call
        /// labels use a single key whatever the flag holds.
        /// </summary>
        public static string GroupWiseDialedCalls
        {
            get { return Localization.GetString("God_Modul_GWDial"); }
        }
        public static string GroupWiseReceivedCalls
        {
            get { return Localization.GetString("God_Modul_GWReceivedCalls"); }
        }
        public static string GroupWiseMissedCalls
        {
            get { return Localization.GetString("God_Modul_GWMissedCalls"); }
        }
        public static string GroupWiseSendRecord
        {
            get { return Localization.GetString("God_LBRecordAudioGW"); }
        }
        /// <summary>
        /// Follows the same two-key pattern as the phone-events getter, choosing the SMS phrase key
        /// when the flag is true and the identifier key otherwise.
        /// </summary>
        public static string GroupWiseSendSMSEvents2GW
        {
            get
            {
                if (_isExchange)
                    return Localization.GetString("Send SMS events to Exchange");
                else
                    return Localization.GetString("God_GModul_SendNewPhoneEvGW"); 
            }
        }
        /// <summary>
        /// With the flag true this returns exactly the same lookup as the folders getter above.
        /// With it false, it uses a key of its own.
        /// </summary>
        public static string GroupWiseGWFolder
        {
            get
            {
                if (_isExchange)
                    return Localization.GetString("Exchange folders");
                else
                    return Localization.GetString("God_Modul_GWSentAndReceivedSMS"); 
            }
        }
        public static string Folder
        {
            get { return Localization.GetString("God_Modul_GWFolder "); }
        }
        public static string GroupWiseWAdditionalUCHistory
        {
            get { return Localization.GetString("God_Modul_GWWAdditionalUCHistor"); }
        }
        /// <summary>
        /// A flag-dependent daily history label. Switching the flag after this text has been read
        /// does not update it; the caller has to read it again.
        /// </summary>
        public static string DailyHistory
        {
            get
            {
                if (_isExchange)
                    return Localization.GetString("Daily Conversation history");
                else
                    return Localization.GetString("God_Modul_GWDailyHistory");
            }
        }
        /// <summary>
        /// The last flag-dependent getter. Like the others, it has only two outcomes and no path
        /// for any third setting.
        /// </summary>
        public static string GroupChatDailyHistory
        {
            get
            {
                if (_isExchange)
                    return Localization.GetString("Daily group conversation history");
                else
                    return Localization.GetString("God_Modul_GWDailyGroupChatHistory");
            }
        }
        /// <summary>
        /// The sync interval and its unit label below come from unrelated key groups. The key
        /// decides the text, not the property name, so renaming a property has no effect on what is
        /// displayed.
        /// </summary>
        public static string SynchronizeEvery
        {
            get { return Localization.GetString("God_BackupModul_Gateway_LBCallWait");  }
        }

        public static string Minutes
        {
            get { return Localization.GetString("God_Sync_min");  }
        }

        public static string Other
        {
            get { return Localization.GetString("God_Other"); }
        }

        public static string Search
        {
            get { return Localization.GetString("God_Create_BTFind"); }
        }

        public static string GroupWiseSuppressMultiplePhones
        {
            get { return Localization.GetString("God_Modul_GWEliminate"); }
        }
        public static string SocialMediaFolder
        {
            get { return Localization.GetString("Social media Folder"); }
        }
        public static string FormChooseGWFolder
        {
            get { return Localization.GetString("God_WOW_LBChooseFolderGW"); }
        }
        public static string RecentMessage
        {
            get { return Localization.GetString("Recent messages"); }
        }
        public static string MessageFromNewLine
        {
            get { return Localization.GetString("Display messages on separate lines"); }
        }
        public static string ShowName
        {
            get { return Localization.GetString("Show the name above each message"); }
        }
        public static string YourDisplayName
        {
            get { return Localization.GetString("Your display name:"); }
        }
        public static string MessageFormating
        {
            get { return Localization.GetString("God_Registry_LBSmartQ"); }
        }
        public static string ShowRecentMessage
        {
            get { return Localization.GetString("God_IM_CBLastMessage"); }
        }
        public static string NumberOfMessageHistory
        {
            get { return Localization.GetString("God_IM_Registry_Piros"); }
        }
        /// <summary>
        /// Sound here and Sounds further down use two separate keys that differ only by an
        /// underscore. They are distinct entries, and changing one key to match the other would
        /// make both properties return the same text.
        /// </summary>
        public static string Sound
        {
            get { return Localization.GetString("God_RR_Sound"); }
        }
        public static string PopupForPinnedContacts
        {
            get { return Localization.GetString("Pop-up for pinned contacts"); }
        }
        /// <summary>
        /// The key is passed exactly as written, spacing included. Any change to it must be
        /// mirrored in the resource entry, or the lookup targets a different entry.
        /// </summary>
        public static string EnambeTheSoundIncoming
        {
            get { return Localization.GetString("God_Registry_LB Sound we"); }
        }
        public static string NotificationSound
        {
            get { return Localization.GetString("God_RARegistry_SoundRing"); }
        }
        public static string General
        {
            get { return Localization.GetString("God_LBAppUniSettings_General"); }
        }
        public static string QualityOfService
        {
            get { return Localization.GetString("God_ServiceQualityGBox"); }
        }
        public static string AudioQOS
        {
            get { return Localization.GetString("God_ServiceQualityPriority"); }
        }
        public static string TOS
        {
            get { return Localization.GetString("God_ServiceQualityAdv"); }
        }
        public static string SignalingQOS
        {
            get { return Localization.GetString("God_ServiceQualitySIP"); }
        }
        public static string ShowNoteWhenCallStarted
        {
            get { return Localization.GetString("God_General_LBShowNotRing"); }
        }
        public static string Sounds
        {
            get { return Localization.GetString("God_RRSound"); }
        }
        /// <summary>
        /// Incoming-call, dial-tone and default-ring labels each have their own key, so they can be
        /// translated independently even where the wording is similar.
        /// </summary>
        public static string IncomingCallSound
        {
            get { return Localization.GetString("God_RR_IncomngCalls"); }
        }
        public static string DialingSound
        {
            get { return Localization.GetString("God_RR_DialTone"); }
        }
        public static string DialRulesLbApplication2
        {
            get { return Localization.GetString("God_RegLBApplication2"); }
        }
        /// <summary>
        /// This rule label and DialingRulesB below use full sentences as keys. Rewording the
        /// sentence here changes the key and detaches it from any existing translation.
        /// </summary>
        public static string DialingRulesA
        {
            get { return Localization.GetString("Calls for country codes, areas and city codes begin with:"); }
        }
        public static string Digits
        {
            get { return Localization.GetString("God_RR_Digits"); }
        }
        public static string CountryCode
        {
            get { return Localization.GetString("God_Registry_LBCountryCode"); }
        }
        public static string DialingRulesB
        {
            get { return Localization.GetString("Calls for local numbers begin with:"); }
        }
        public static string CityAndAruaCode
        {
            get { return Localization.GetString("God_Registry_LBCity&AreaCode"); }
        }
        public static string SendSMSVia
        {
            get { return Localization.GetString("God_RRSendSMSVia"); }
        }
        public static string SkySMSServer
        {
            get { return Localization.GetString("God_Registry_RBSkySMSS"); }
        }
        public static string ServerEmailAddress
        {
            get { return Localization.GetString("God_Registry_CBUseServer"); }
        }
        public static string Language
        {
            get { return Localization.GetString("God_Registry_LBLanguage"); }
        }
        public static string SelectTheLanguage
        {
            get { return Localization.GetString("God_Registry_LBLanguageDescri"); }
        }
        public static string AutoRun
        {
            get { return Localization.GetString("God_Registry_LBRuns"); }
        }
        public static string StartWithGroupWise
        {
            get { return Localization.GetString("God_RGAutorun_CBRun"); }
        }
        public static string AskBeForeQuit
        {
            get { return Localization.GetString("God_Registry_CBWarning"); }
        }
        public static string MinimizeToTray
        {
            get { return Localization.GetString("God_Registry_CBIconStatus"); }
        }
        public static string MinimizeToClose
        {
            // The key contains a space after the first underscore. It has to stay byte-identical
            // to the resource entry for the lookup to hit the same entry.
            get { return Localization.GetString("God_ RARegistry_CBIcon-X"); }
        }
        public static string FileTransfer
        {
            get { return Localization.GetString("God_LB_FileTransfer"); }
        }
        public static string UseDropbox
        {
            get { return Localization.GetString("Use DropBox account"); }
        }
        /// <summary>
        /// Inside this class the simple name Path refers to this property, so any use of
        /// System.IO.Path added here would have to be written in full.
        /// </summary>
        public static string Path
        {
            get { return Localization.GetString("God_RowFileTranPath"); }
        }
        public static string Recordings
        {
            get { return Localization.GetString("God_Godmin_LVFolder"); }
        }
        public static string ProxyType
        {
            get { return Localization.GetString("God_RG_Proxy_CBType"); }
        }
        /// <summary>
        /// UserName and UserId near the top use different keys, so the two user labels are
        /// translated separately.
        /// </summary>
        public static string UserName
        {
            get { return Localization.GetString("God_Acount_LBustomerName1"); }
        }
        public static string Cloud
        {
            get { return Localization.GetString("Cloud"); }
        }
        public static string SendEventHisoryToCloud
        {
            get { return Localization.GetString("God_SC_CBSyncHisory"); }
        }
        /// <summary>
        /// Like the other interval and timer labels in this area, this returns only the caption.
        /// The unit text comes from separate properties such as Minutes and Hours.
        /// </summary>
        public static string MessageInterval
        {
            get { return Localization.GetString("God_RedRow7"); }
        }
        public static string ProfileSynchranization
        {
            get { return Localization.GetString("God_SC_LBSyncGroupWise"); }
        }
        public static string SynchronizeProfileWithCloud
        {
            get { return Localization.GetString("God_RG_CBFolder"); }
        }
        /// <summary>
        /// The three properties starting here differ only in which key they pass. None of them
        /// depends on the flag, unlike the similar labels higher up.
        /// </summary>
        public static string SendPhoneEventsToSalesforce
        {
            get { return Localization.GetString("God_CB_SalesForce"); }
        }
        public static string SendSMSEventToSalesForce
        {
            get { return Localization.GetString("God_CBChat_SalesForce"); }
        }
        public static string SendDailyImHistoryToSalesforce
        {
            get { return Localization.GetString("God_CBChatDaily_SalesForce"); }
        }
        public static string Updateinterval
        {
            get { return Localization.GetString("God_Line_Update"); }
        }
        public static string SearchDelay
        {
            get { return Localization.GetString("God_Line_BackupSearchDelay"); }
        }
        public static string PhoneSearch
        {
            get { return Localization.GetString("God_Create_LBTel.SKOK"); }
        }
        public static string OnlineBookTimer
        {
            get { return Localization.GetString("God_Line_OnlineSeek"); }
        }
        public static string Hours
        {
            get { return Localization.GetString("God_Line_H"); }
        }
        public static string MinimalNumber
        {
            get { return Localization.GetString("God_Line_Simple"); }
        }
        /// <summary>
        /// The key is passed unchanged, and its characters must match the resource entry exactly
        /// for the lookup to succeed.
        /// </summary>
        public static string ShowCallsWindowWhenCallStarted
        {
            get { return Localization.GetString("God_Auton_CBаRing"); }
        }
        public static string SecureChatRequestTimeout
        {
            get { return Localization.GetString("God_IM_LBChatRequest"); }
        }
        public static string SecureChatTitle
        {
            get { return Localization.GetString("God_IM_LBSecureChat"); }
        }
        public static string IMFontsTitle
        {
            get { return Localization.GetString("God_IM_Font"); }
        }
        public static string IMCheckBoxCustomFonts
        {
            get { return Localization.GetString("God_IM_CheckBoxCustomFont"); }
        }
        /// <summary>
        /// Looked up on every access, like the rest. Two properties in this block pass the same key
        /// and therefore always return the same text.
        /// </summary>
        public static string IMMyMessageFonts
        {
            get { return Localization.GetString("God_IM_ContactFont"); }
        }
        public static string IMFont
        {
            get { return Localization.GetString("God_ IM_FontName"); }
        }
        public static string IMTestChosenFont
        {
            get { return Localization.GetString("God_IM_FontTestText"); }
        }
        public static string IMIncomingMessagesFonts
        {
            get { return Localization.GetString("God_IM_ContactFont"); }
        }
        public static string SecureChatHistory
        {
            get { return Localization.GetString("God_IM_LBSecureChatHistory"); }
        }
        public static string SecureChatSave
        {
            get { return Localization.GetString("God_IM_LBSaveSecureChat"); }
        }
        public static string Save
        {
            get { return Localization.GetString("God_Modul_LBSave"); }
        }
        /// <summary>
        /// Ask, Always and Never form one group of sibling keys, while Locally and LocallyAndCloud
        /// below come from two different groups.
        /// </summary>
        public static string Ask
        {
            get { return Localization.GetString("God_IM_SCRHistoryAsk"); }
        }
        public static string Always
        {
            get { return Localization.GetString("God_IM_SCRHistoryAlways"); }
        }
        public static string Never
        {
            get { return Localization.GetString("God_IM_SCRHistoryNever"); }
        }
        public static string Locally
        {
            get { return Localization.GetString("God_IM_SCRHistoryLocaly"); }
        }
        public static string LocallyAndCloud
        {
            // Spells out Locale.Localization in full where every other getter relies on the using
            // directive. Both forms name the class from the Locale namespace imported at the top.
            get { return Locale.Localization.GetString("God_SecureChatHistory_CBCloud"); }
        }
    }
}
