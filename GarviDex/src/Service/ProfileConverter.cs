/*
 * Copies a settings profile field by field between the server-side GwtalkProfileSet and the
 * client-side TorbeLioManager, in both directions. GetTorbeLioManager and GetGwtalkProfileSet are
 * the two entry points, and each builds its result by calling one private mapper per settings
 * section. Every mapper creates new target objects and never hands the source objects on.
 * Collections become List instances on the way to the client and arrays on the way back, projected
 * with LINQ in source order. Nothing is kept between calls, and most mappers dereference their
 * input without checks; only the fonts, the Exchange extras and the single SalesForce entry are
 * tested for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarviDex.Objects;

namespace GarviDex.Service
{
    /// <summary>
    /// Holds only static methods and no fields, so each conversion reads its argument and returns a
    /// freshly built object graph without touching any shared data.
    /// </summary>
    public static class ProfileConverter
    {
        /// <summary>
        /// Gets the TorbeLio manager.
        /// </summary>
        /// <param name="syncProfile">The sync profile.</param>
        public static TorbeLioManager GetTorbeLioManager(GwtalkProfileSet syncProfile)
        {
            // Each section is produced by its own mapper reading syncProfile. The initializer runs
            // in textual order, so a null section throws from the first mapper that touches it,
            // and no partially filled manager escapes. Scalar identity fields such as Company,
            // Email and PasswordHash are assigned unchanged. The single Im entry goes through
            // GetTorbeLioIm, the same converter used for every ImList and NovellAccounts element.
            var profileManger = new TorbeLioManager()
            {
                AIMAccounts = GetAimProfiles(syncProfile),
                ICQAccounts = GetICQProfiles(syncProfile),
                FBAccounts = GetFacebookProfiles(syncProfile),
                App = GetTorbeLioApp(syncProfile),
                Company = syncProfile.Company,
                Country = syncProfile.Country,
                Email = syncProfile.Email,
                FullName = syncProfile.FullName,
                Language = syncProfile.Language,
                OnlineAddressBook = syncProfile.OnlineAddressBook,
                OnlineAddressBookExchange = syncProfile.OnlineAddressBookExchange,
                PasswordHash = syncProfile.PasswordHash,
                DialLogic = GetTorbeLioDialLogic(syncProfile),
                GwList = GetTorbeLioGw(syncProfile),
                GWAdditional = GetTorbeLioGwAdditional(syncProfile),
                ExchangeAdditional=GetTorbeLioGwAdditionalForMsExchenge(syncProfile),
                GWTalkAcc = GetTorbeLioGwTalk(syncProfile),
                IM = GetTorbeLioIm(syncProfile.Im),
                ImList = GetIMProfiles(syncProfile),
                LinkedInTokens = GetLinkedInPrfiles(syncProfile),
                MessagingWindow = GetTorbeLioMessagingWindow(syncProfile),
                NovellAccounts = GetNovelProfilles(syncProfile),
                Profiles = GetProfiles(syncProfile),
                SalesForceList = GetTorbeLioSalesForce(syncProfile),
                LyncAccounts = GetCybeToLyncProfile(syncProfile),
                MsExchangeList= GetTorbeLioMsExchange(syncProfile),
                MessagingWindowFonts=GetMessagingWindowFonts(syncProfile),
                DropboxTokens=GetCybeToDropBoxTokens(syncProfile),
                FacebookTokens=GetTorbeLioFacebookSocialMediaTokens(syncProfile),
                GoogleTokens=GetTorbeLioGoogleSocialMedia(syncProfile)
            };            
            // Sip is filled with AddRange rather than assigned, so the mapped SIP accounts are
            // appended to the list the new manager already holds. That list must exist right after
            // construction, or this line throws NullReferenceException.
            profileManger.Sip.AddRange(GetSipAccounts(syncProfile));
            // These four members are set after the initializer. Each mapper reads only
            // syncProfile, so they could be reordered without changing the result.
            profileManger.SkypeAccounts = GetSkypeAccounts(syncProfile);
            profileManger.Synchronization = GetTorbeLioSynchronization(syncProfile);
            profileManger.TwitterTokens = GetTwitterAccounts(syncProfile);
            // UnlockKey passes through unchanged, and GetGwtalkProfileSet copies it back, so a
            // round trip keeps it intact.
            profileManger.UnlockKey = syncProfile.UnlockKey;

            return profileManger;
        }

        /// <summary>
        /// Projects each server Facebook login into a client entry, renaming UserId to UserID. An
        /// empty collection yields an empty list, and a null FacebookAccounts makes Select throw
        /// ArgumentNullException.
        /// </summary>
        private static List<TorbeLioFB> GetFacebookProfiles(GwtalkProfileSet syncProfile)
        {
            return syncProfile.FacebookAccounts.Select(account => new TorbeLioFB
            {
                Enabled = account.Enabled,
                Password = account.Password,
                UserID = account.UserId
            }).ToList();
        }

        /// <summary>
        /// Copies all five token fields, UserName included. GetGoogleTokens restores the same five
        /// fields, so a round trip loses nothing from these entries.
        /// </summary>
        private static List<TorbeLioGoogleSocialMedia> GetTorbeLioGoogleSocialMedia(GwtalkProfileSet syncProfile)
        {
            return syncProfile.GoogleTokens.Select(account => new TorbeLioGoogleSocialMedia
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserID = account.UserId,
                UserName = account.UserName
            }).ToList();
        }

        /// <summary>
        /// Has the same shape as the Google token mapping, but reads FacebookTokens. That
        /// collection is separate from FacebookAccounts, which carries password logins rather than
        /// token pairs.
        /// </summary>
        private static List<TorbeLioFacebookSocialMedia> GetTorbeLioFacebookSocialMediaTokens(GwtalkProfileSet syncProfile)
        {
            return syncProfile.FacebookTokens.Select(account => new TorbeLioFacebookSocialMedia
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserID = account.UserId,
                UserName = account.UserName
            }).ToList();
        }

        /// <summary>
        /// Dropbox tokens carry four fields and no UserName, matching what GetDropBoxAccounts
        /// writes back.
        /// </summary>
        private static List<TorbeLioDropbox> GetCybeToDropBoxTokens(GwtalkProfileSet syncProfile)
        {
            return syncProfile.DropboxTokens.Select(account => new TorbeLioDropbox
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserID = account.UserId
            }).ToList();
        }


        /// <summary>
        /// Unlike most mappers, this one tolerates missing font data, as the null checks below
        /// show. When the server fonts object exists, both the incoming and outgoing slots always
        /// receive a settings object, which GetProfileMessagingWindowFonts depends on because it
        /// dereferences both without checks. For example, server fonts with no OutgoingMessageFonts
        /// give the client an outgoing settings object with default field values. Converting back
        /// then produces an OutgoingMessageFonts object holding those defaults instead of null.
        /// </summary>
        private static TorbeLioMessagingFonts GetMessagingWindowFonts(GwtalkProfileSet syncProfile)
        {
            var myFonts = new TorbeLioMessagingFonts();
            // With no server fonts, the new object is returned exactly as its constructor left it,
            // CustomFontsAvailable included.
            if (syncProfile.MessagingWindowFonts == null)
            {
                return myFonts;
            }

            // The client type exposes underscore-named members, and this method writes them
            // directly.
            myFonts._customFontsAvailable=syncProfile.MessagingWindowFonts.CustomFontsAvailable;
            // The server names MyMessagesFontBold, Color, Italic, Size and Style map to the
            // client's _messagesFont fields. A null incoming block becomes an empty settings
            // object, not null.
            myFonts._incomingMessageFonts = syncProfile.MessagingWindowFonts.IncomingMessageFonts == null  ?
                new TorbeLioMessagingFontsSettings {}
                :
                new TorbeLioMessagingFontsSettings
                {
                    _messagesFontBold = syncProfile.MessagingWindowFonts.IncomingMessageFonts.MyMessagesFontBold,
                    _messagesFontColor= syncProfile.MessagingWindowFonts.IncomingMessageFonts.MyMessagesFontColor,
                    _messagesFontItalic= syncProfile.MessagingWindowFonts.IncomingMessageFonts.MyMessagesFontItalic,
                    _messagesFontSize= syncProfile.MessagingWindowFonts.IncomingMessageFonts.MyMessagesFontSize,
                    _messagesFontStyle= syncProfile.MessagingWindowFonts.IncomingMessageFonts.MyMessagesFontStyle                    
                };
            // The outgoing block follows the same null rule and field mapping as the incoming
            // block above.
            myFonts._outgoingMessageFonts = syncProfile.MessagingWindowFonts.OutgoingMessageFonts == null ?
                new TorbeLioMessagingFontsSettings { }
                :
                new TorbeLioMessagingFontsSettings
                {
                    _messagesFontBold = syncProfile.MessagingWindowFonts.OutgoingMessageFonts.MyMessagesFontBold,
                    _messagesFontColor = syncProfile.MessagingWindowFonts.OutgoingMessageFonts.MyMessagesFontColor,
                    _messagesFontItalic = syncProfile.MessagingWindowFonts.OutgoingMessageFonts.MyMessagesFontItalic,
                    _messagesFontSize = syncProfile.MessagingWindowFonts.OutgoingMessageFonts.MyMessagesFontSize,
                    _messagesFontStyle = syncProfile.MessagingWindowFonts.OutgoingMessageFonts.MyMessagesFontStyle
                };
            return myFonts;            
        }

        /// <summary>
        /// Copies all nine Exchange account fields. UserID and EmailAutodisovery keep the same
        /// spelling on both types, so GetMsExchang maps back with no renames.
        /// </summary>
        private static List<TorbeLioMsExchange> GetTorbeLioMsExchange(GwtalkProfileSet syncProfile)
        {
            return syncProfile.MsExchangeList.Select(account => new TorbeLioMsExchange
            {
                AutoDiscovery = account.AutoDiscovery,
                Domain = account.Domain,
                EmailAutodisovery = account.EmailAutodisovery,                
                Enabled = account.Enabled,
                Password = account.Password,
                URL = account.URL,
                UserAndPwdIsEnabled = account.UserAndPwdIsEnabled,
                UserID = account.UserID,
                Version = account.Version
            }).ToList();
        }
        
        /// <summary>
        /// The server's HostExternal becomes ExternalDomain on the client, and GetLyncAccount
        /// reverses this rename. AccountType and UseAutoDiscovery pass through as they are.
        /// </summary>
        private static List<TorbeLioLync> GetCybeToLyncProfile(GwtalkProfileSet syncProfile)
        {
            return syncProfile.LyncAccounts.Select(account => new TorbeLioLync
            {
                AccountType = account.AccountType,
                Enabled = account.Enabled,
                Host = account.Host,
                ExternalDomain = account.HostExternal,
                Password = account.Password,
                UseAutoDiscovery = account.UseAutoDiscovery,
                UserID = account.UserId
            }).ToList();
        }

        /// <summary>
        /// Twitter entries carry only the token pair, the enabled flag and the user id, with no
        /// UserName field.
        /// </summary>
        private static List<TorbeLioTwitter> GetTwitterAccounts(GwtalkProfileSet syncProfile)
        {            
            return syncProfile.TwitterTokens.Select(account => new TorbeLioTwitter
                {
                    Enabled = account.Enabled,
                    Token = account.Token,
                    TokenSecret = account.TokenSecret,
                    UserID = account.UserId
                }).ToList();           
        }

        private static TorbeLioSynchronization GetTorbeLioSynchronization(GwtalkProfileSet syncProfile)
        {
            var sync = new TorbeLioSynchronization();
            var syncData = syncProfile.Synchronization;
            sync.CloudCallSynchEnabled = syncData.CloudCallSynchEnabled;
            sync.CloudCertificateName = syncData.CloudCertificateName;
            sync.CloudImSynchEnabled = syncData.CloudImSynchEnabled;
            sync.CloudImSynchInterval = syncData.CloudImSynchInterval;
            sync.CloudSmsSynchEnabled = syncData.CloudSmsSynchEnabled;
            sync.CloudSynchInterval = syncData.CloudSynchInterval;
            sync.CloudUrl = syncData.CloudUrl;
            sync.SalesForceCallSynchEnabled = syncData.SalesForceCallSynchEnabled;
            sync.SalesForceImSynchEnabled = syncData.SalesForceImSynchEnabled;
            sync.SalesForceImSynchInterval = syncData.SalesForceImSynchInterval;
            // The server type names this flag SalesForceSmsSynchEnable, without the trailing d.
            // GetProfileSynchronization performs the reverse rename.
            sync.SalesForceSmsSynchEnabled =  syncData.SalesForceSmsSynchEnable;
            return sync;
        }

        /// <summary>
        /// Maps each Skype login's three fields. A null SkypeAccounts makes Select throw
        /// ArgumentNullException.
        /// </summary>
        private static List<TorbeLioSkype> GetSkypeAccounts(GwtalkProfileSet syncProfile)
        {       
               return syncProfile.SkypeAccounts.Select(account => new TorbeLioSkype
           {
               Enabled = account.Enabled,
               Password = account.Password,
               UserID = account.UserId
           }).ToList();
        }

        /// <summary>
        /// Declared as IEnumerable, but ToList runs the projection once, here. GetTorbeLioManager
        /// therefore appends a fixed set of SIP entries. IsDefault and Name are carried over, so
        /// the default-account flag survives the conversion.
        /// </summary>
        private static IEnumerable<TorbeLioSip> GetSipAccounts(GwtalkProfileSet syncProfile)
        {
            return syncProfile.Sip.Select(account => new TorbeLioSip
            {
                DialingPlan=account.DialingPlan,
                Enabled=account.Enabled,
                Host=account.Host,
                IsDefault=account.IsDefault,
                Name=account.Name,
                Password=account.Password,
                UserID=account.UserId
            }).ToList();
        }

        /// <summary>
        /// Builds one client list from two server sources. First come all SalesForceList entries in
        /// order, and then the single SalesForce entry is appended when its SecurityToken is
        /// non-empty and not already present. Example: list tokens "A" and "B" with a single entry
        /// whose token is "B" gives two entries. If the single entry's token were "C", the result
        /// would have three, with "C" last.
        /// </summary>
        private static List<TorbeLioSalesForce> GetTorbeLioSalesForce(GwtalkProfileSet syncProfile)
        {
            var salesForceList = new List<TorbeLioSalesForce>();
            // Duplicates inside SalesForceList itself are kept; only the single SalesForce entry
            // is checked against the list.
            foreach (var account in syncProfile.SalesForceList)
            {
                var sk = new TorbeLioSalesForce
                {
                    Enabled = account.Enabled,
                    Password = account.Password,
                    SecurityToken = account.SecurityToken,
                    UserID = account.UserId
                };
                salesForceList.Add(sk);
            }
            // The single entry is built even when it is later skipped, so a null SalesForce leaves
            // this object unused.
            var salesForce = new TorbeLioSalesForce();
            if (syncProfile.SalesForce != null)
            {

                salesForce.Enabled = syncProfile.SalesForce.Enabled;
                salesForce.Password = syncProfile.SalesForce.Password;
                salesForce.SecurityToken = syncProfile.SalesForce.SecurityToken;
                salesForce.UserID = syncProfile.SalesForce.UserId;
                // A null or empty SecurityToken means the single entry is never added, whatever
                // its user id or Enabled flag.
                if (!String.IsNullOrEmpty(syncProfile.SalesForce.SecurityToken))
                {
                    // Matching uses the SecurityToken alone, with ordinal string equality. An
                    // entry with the same token but a different user or password counts as already
                    // present and is dropped.
                    if (!salesForceList.Any(account => account.SecurityToken == syncProfile.SalesForce.SecurityToken))
                    {
                        salesForceList.Add(salesForce);
                    }
                }
            }

            return salesForceList;
        }


        /// <summary>
        /// Each place profile keeps its name and has its audio/video block converted by
        /// GetAudioVideo. A null AudioVideo on any entry throws NullReferenceException inside that
        /// helper.
        /// </summary>
        private static List<TorbeLio> GetProfiles(GwtalkProfileSet syncProfile)
        {
            return syncProfile.Profiles.Select(account => new TorbeLio
            {
                AudioVideo = GetAudioVideo(account.AudioVideo),
                ProfileName = account.ProfileName                
            }).ToList();
        }

        /// <summary>
        /// Assigns all twelve device, codec and noise or echo settings as they are. Device names
        /// and codec lists are not checked, so invalid values reach the client unchanged.
        /// </summary>
        private static TorbeLioAudioVideo GetAudioVideo(ProfileAudioVideo profileAudioVideo)
        {
            var p= new TorbeLioAudioVideo
            {
                CameraDevice=profileAudioVideo.CameraDevice,
                DisabledCodecs=profileAudioVideo.DisabledCodecs,
                EnabledCodecs=profileAudioVideo.EnabledCodecs,
                HeadsetBackgroundNoiseReduction=profileAudioVideo.HeadsetBackgroundNoiseReduction,
                HeadsetEchoCancellation=profileAudioVideo.HeadsetEchoCancellation,
                HeadsetMicrophone=profileAudioVideo.HeadsetMicrophone,
                HeadsetSpeaker=profileAudioVideo.HeadsetSpeaker,
                RingerDevice=profileAudioVideo.RingerDevice,
                SpeakerphoneBackgroundNoiseReduction=profileAudioVideo.SpeakerphoneBackgroundNoiseReduction,
                SpeakerphoneEchoCancellation=profileAudioVideo.SpeakerphoneEchoCancellation,
                SpeakerphoneMicrophone=profileAudioVideo.SpeakerphoneMicrophone,
                SpeakerphoneSpeaker=profileAudioVideo.SpeakerphoneSpeaker
            };
            return p;
        }

        /// <summary>
        /// Novell accounts share the ProfileIm shape with the generic IM list, so they reuse
        /// GetTorbeLioIm through a method group.
        /// </summary>
        private static List<TorbeLioIM> GetNovelProfilles(GwtalkProfileSet syncProfile)
        {
            return syncProfile.NovellAccounts.Select(GetTorbeLioIm).ToList();
        }

        /// <summary>
        /// Copies the five message-window options. The recent-message count changes type from int
        /// on the server to a string on the client. A null MessagingWindow throws
        /// NullReferenceException at the first field read.
        /// </summary>
        private static TorbeLioMessagingWindow GetTorbeLioMessagingWindow(GwtalkProfileSet syncProfile)
        {
            var window = new TorbeLioMessagingWindow();
            var messaging = syncProfile.MessagingWindow;
            window._displayname = messaging.DisplayName;
            window._messagesFromNewLine = messaging.MessagesFromNewLine;
            // Invariant culture keeps the digits free of culture-specific formatting. For example,
            // 25 becomes "25" and -5 becomes "-5", and GetProfileMessagingWindow parses both back
            // to the same integers.
            window._numberRecentMessages = messaging.NumRecentMessages.ToString(System.Globalization.CultureInfo.InvariantCulture);
            window._showHistory = messaging.ShowHistory;
            window._showNames = messaging.ShowNames;
            return window;
        }

        /// <summary>
        /// LinkedIn tokens keep all five fields, UserName included, mirroring GetLinkedInProfiles.
        /// </summary>
        private static List<TorbeLioLinkedIn> GetLinkedInPrfiles(GwtalkProfileSet syncProfile)
        {
            return syncProfile.LinkedInTokens.Select(account => new TorbeLioLinkedIn
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserID = account.UserId,
                UserName = account.UserName
            }).ToList();
        }

        /// <summary>
        /// Converts the general IM account list element by element through the shared GetTorbeLioIm
        /// converter.
        /// </summary>
        private static List<TorbeLioIM> GetIMProfiles(GwtalkProfileSet syncProfile)
        {
            return syncProfile.ImList.Select(GetTorbeLioIm).ToList();
        }

        /// <summary>
        /// Serves the single Im entry, ImList and NovellAccounts alike. A change here affects all
        /// three. CustomData is handed over without any conversion, and GetProfileIm casts it back
        /// to string.
        /// </summary>
        private static TorbeLioIM GetTorbeLioIm(ProfileIm profile)
        {
            return new TorbeLioIM
            {
                Enabled = profile.Enabled,
                Host = profile.Host,
                Password = profile.Password,
                Port = profile.Port,
                UserID = profile.UserId,
                UseSSL = profile.UseSSL,
                CustomData = profile.CustomData
            };
        }

        /// <summary>
        /// Only the user id and password of the main account are carried. A null GwtalkAcc throws
        /// NullReferenceException.
        /// </summary>
        private static TorbeLioGwTalk GetTorbeLioGwTalk(GwtalkProfileSet profile)
        {
            var gwTalk = new TorbeLioGwTalk();
            var talk = profile.GwtalkAcc;
            gwTalk.Password = talk.Password;
            gwTalk.UserID = talk.UserId;
            return gwTalk;
        }

        /// <summary>
        /// Copies the GroupWise logging options. For each event kind (dialed, IM, incoming, missed,
        /// records, SMS, social, GChat) there is a folder name paired with a folder id, plus send
        /// flags and timer intervals. The server type spells ids as Id and the client as ID, except
        /// GChatFolderID, which matches on both. A null GwAdditional throws at the first read.
        /// </summary>
        private static TorbeLioGWAdditional GetTorbeLioGwAdditional(GwtalkProfileSet profile)
        {
            var additional = new TorbeLioGWAdditional();
            var gwAdditional = profile.GwAdditional;
            additional.AttachRecord = gwAdditional.AttachRecord;
            additional.AutoSendRecords2GW = gwAdditional.AutoSendRecords2GW;
            additional.DialedFolder = gwAdditional.DialedFolder;
            additional.DialedFolderID = gwAdditional.DialedFolderId;
            additional.IMFolder = gwAdditional.ImFolder;
            additional.IMFolderID = gwAdditional.ImFolderId;
            additional.IMTimerInterval = gwAdditional.ImTimerInterval;
            additional.IncomeFolder = gwAdditional.IncomeFolder;
            additional.IncomeFolderID = gwAdditional.IncomeFolderId;
            additional.MissedFolder = gwAdditional.MissedFolder;
            additional.MissedFolderID = gwAdditional.MissedFolderId;
            additional.RecordsFolder = gwAdditional.RecordsFolder;
            additional.RecordsFolderID = gwAdditional.RecordsFolderId;
            additional.SendIMEventGW = gwAdditional.SendImEventGw;
            additional.SendPhoneEvents2GW = gwAdditional.SendPhoneEvents2GW;
            additional.SendRecords2GW = gwAdditional.SendRecords2GW;
            additional.SendSMSEventGW = gwAdditional.SendSmsEventGW;
            additional.SMSFolder = gwAdditional.SmsFolder;
            additional.SMSFolderID = gwAdditional.SmsFolderId;
            additional.SocialFolder = gwAdditional.SocialFolder;
            additional.SocialFolderID = gwAdditional.SocialFolderId;
            additional.GChatFolder = gwAdditional.GChatFolder;
            additional.GChatFolderID = gwAdditional.GChatFolderID;
            additional.GChatTimerInterval = gwAdditional.GChatTimerInterval;
            additional.SendGChatEventGW = gwAdditional.SendGChatEventGW;
            return additional;
        }

        /// <summary>
        /// Reads the same field set as the GroupWise version, but from ExAdditional. A missing
        /// block returns null instead of throwing.
        /// </summary>
        private static TorbeLioGWAdditional GetTorbeLioGwAdditionalForMsExchenge(GwtalkProfileSet profile)
        {
            var additional = new TorbeLioGWAdditional();
            var gwAdditional = profile.ExAdditional;
            // The check comes after the new object is created, so that object is discarded and the
            // caller gets null rather than an object with empty fields.
            if (profile.ExAdditional == null)
            {
                return null;
            }
            // From here on the field mapping matches GetTorbeLioGwAdditional line for line. A field
            // added to one of the two methods needs the same line in the other.
            additional.AttachRecord = gwAdditional.AttachRecord;
            additional.AutoSendRecords2GW = gwAdditional.AutoSendRecords2GW;
            additional.DialedFolder = gwAdditional.DialedFolder;
            additional.DialedFolderID = gwAdditional.DialedFolderId;
            additional.IMFolder = gwAdditional.ImFolder;
            additional.IMFolderID = gwAdditional.ImFolderId;
            additional.IMTimerInterval = gwAdditional.ImTimerInterval;
            additional.IncomeFolder = gwAdditional.IncomeFolder;
            additional.IncomeFolderID = gwAdditional.IncomeFolderId;
            additional.MissedFolder = gwAdditional.MissedFolder;
            additional.MissedFolderID = gwAdditional.MissedFolderId;
            additional.RecordsFolder = gwAdditional.RecordsFolder;
            additional.RecordsFolderID = gwAdditional.RecordsFolderId;
            additional.SendIMEventGW = gwAdditional.SendImEventGw;
            additional.SendPhoneEvents2GW = gwAdditional.SendPhoneEvents2GW;
            additional.SendRecords2GW = gwAdditional.SendRecords2GW;
            additional.SendSMSEventGW = gwAdditional.SendSmsEventGW;
            additional.SMSFolder = gwAdditional.SmsFolder;
            additional.SMSFolderID = gwAdditional.SmsFolderId;
            additional.SocialFolder = gwAdditional.SocialFolder;
            additional.SocialFolderID = gwAdditional.SocialFolderId;
            additional.GChatFolder = gwAdditional.GChatFolder;
            additional.GChatFolderID = gwAdditional.GChatFolderID;
            additional.GChatTimerInterval = gwAdditional.GChatTimerInterval;
            additional.SendGChatEventGW = gwAdditional.SendGChatEventGW;
            return additional;
        }

        /// <summary>
        /// Maps each GroupWise server account, including Port, UseSSL and Version. The casing of
        /// UserId changes to UserID.
        /// </summary>
        private static List<TorbeLioGW> GetTorbeLioGw(GwtalkProfileSet profile)
        {
            return profile.GroupWiseAccounts.Select(account => new TorbeLioGW
            {
                Enabled = account.Enabled,
                Host = account.Host,
                Password = account.Password,
                Port = account.Port,
                UserID = account.UserId,
                UseSSL = account.UseSSL,
                Version = account.Version
            }).ToList();
        }

        /// <summary>
        /// Copies the six dialing-rule values without change. No prefixes are computed or validated
        /// here.
        /// </summary>
        private static TorbeLioDialLogic GetTorbeLioDialLogic(GwtalkProfileSet profile)
        {
            var dialLogic = profile.DialLogic;
            return new TorbeLioDialLogic
            {
                AddCityCode = dialLogic.AddCityCode,
                AddCountryCode = dialLogic.AddCountryCode,
                ADigits = dialLogic.ADigits,
                BDigits = dialLogic.BDigits,
                CityCode = dialLogic.CityCode,
                CountryCode = dialLogic.CountryCode
            };
        }

        /// <summary>
        /// Copies the application preferences in a single initializer. The server's
        /// IncomingMessageRingtonPath becomes IncomingRingtonPath, RecordPath becomes RecordsPath,
        /// and the SMS-server and StartMinGw names change capitalization. GetProfileApp reverses
        /// each rename. A null App throws NullReferenceException at the first read.
        /// </summary>
        private static TorbeLioApp GetTorbeLioApp(GwtalkProfileSet profile)
        {
            return new TorbeLioApp
            {
                AttachToMain = profile.App.AttachToMain,
                AudioTOS = profile.App.AudioTOS,
                AutoConference = profile.App.AutoConference,
                DialingRingtonPath = profile.App.DialingRingtonPath,
                FileTransferPath = profile.App.FileTransferPath,
                IncomingMessageSoundPath = profile.App.IncomingMessageSoundPath,
                IncomingRingtonPath = profile.App.IncomingMessageRingtonPath,
                MinimizeOnStart = profile.App.MinimizeOnStart,
                MinimizeToTray = profile.App.MinimizeToTray,
                PlaySoundIncomingMessage = profile.App.PlaySoundIncomingMessage,
                Priority = profile.App.Priority,
                RecordsPath = profile.App.RecordPath,
                SendSMSWithSKySMSServer = profile.App.SendSmsWithSkySmsServer,
                ShowCallNotification = profile.App.ShowCallNotification,
                ShowCloseForm = profile.App.ShowCloseForm,
                ShowNotesWindowOnCallStart = profile.App.ShowNotesWindowOnCallStart,
                SignalTOS = profile.App.SignalTOS,
                SKySMSServerEmail = profile.App.SkySmsServerEmail,
                StartMinGW = profile.App.StartMinGw,
                StartSKwithGW = profile.App.StartSKwithGW,
                TOS = profile.App.TOS,
                UseDropbox = profile.App.UseDropbox,
                DropboxFolder = profile.App.DropboxFolder,
                CallsWindowNoPopUps = profile.App.CallsWindowNoPopUps,
                UiImSecureChatTimeout = profile.App.UiImSecureChatTimeout,
                OnlineBookUpdateInterval = profile.App.OnlineBookUpdateInterval,
                SearchDelay = profile.App.SearchDelay,
                FacebookUpdateInterval=profile.App.FacebookUpdateInterval,
                GooglePlusUpdateInterval = profile.App.GooglePlusUpdateInterval,
                LinkedInUpdateInterval= profile.App.LinkedInUpdateInterval,
                TwitterInUpdateInterval = profile.App.TwitterInUpdateInterval,
                SearchMinimalNumberOfSymbols = profile.App.SearchMinimalNumberOfSymbols,
                SecureChatSaveAction=profile.App.SecureChatSaveAction,
                SecureChatSaveType=profile.App.SecureChatSaveType,
                ActivatePopupNotifyPinnedContacts = profile.App.ActivatePopupNotifyPinnedContacts
            };
        }

        /// <summary>
        /// ICQ logins carry only the enabled flag, user id and password.
        /// </summary>
        private static List<TorbeLioICQ> GetICQProfiles(GwtalkProfileSet profile)
        {
            return profile.ICQAccounts.Select(account => new TorbeLioICQ
            {
                Enabled = account.Enabled,
                UserID = account.UserId,
                Password = account.Password
            }).ToList();
        }

        /// <summary>
        /// AIM logins have the same three-field shape as ICQ. A null AimAccounts makes Select throw
        /// ArgumentNullException.
        /// </summary>
        private static List<TorbeLioAIM> GetAimProfiles(GwtalkProfileSet profile)
        {
            return profile.AimAccounts.Select(account => new TorbeLioAIM
            {
                Enabled = account.Enabled,
                UserID = account.UserId,
                Password = account.Password
            }).ToList();
        }

        /// <summary>
        /// The reverse entry point, which builds the server profile set from a client manager. GW
        /// and SalesForce are set to fresh empty objects and are not read from the manager. All
        /// SalesForce accounts therefore travel in SalesForceList, including any single entry that
        /// GetTorbeLioSalesForce merged in. Every section mapper but the Exchange extras one
        /// dereferences its manager member, so each other member must be non-null.
        /// </summary>
        public static GwtalkProfileSet GetGwtalkProfileSet(TorbeLioManager profile)
        {
            var profileSet = new GwtalkProfileSet
            {
                Company = profile.Company,
                Country = profile.Country,
                Email = profile.Email,
                FullName = profile.FullName,
                Language = profile.Language,
                OnlineAddressBook = profile.OnlineAddressBook,
                OnlineAddressBookExchange = profile.OnlineAddressBookExchange ,
                PasswordHash = profile.PasswordHash,
                UnlockKey = profile.UnlockKey,
                App = GetProfileApp(profile),
                AimAccounts = GetAimPorfile(profile),
                ICQAccounts = GetICQProfile(profile),
                DialLogic = GetProfileDialLogic(profile),
                GW = new ProfileGroupWise(),
                GroupWiseAccounts = GetProfileGroupWise(profile),
                GwAdditional = GetProfileGroupWiseAdditional(profile),
                ExAdditional = GetProfileMsExchangeAdditional(profile),
                GwtalkAcc = GetProfileGwtalk(profile),
                Im = GetProfileIm(profile.IM),
                ImList = GetIMProfiles(profile),
                LyncAccounts=GetLyncAccount(profile),
                FacebookAccounts=GetFacebookProfile(profile),
                MessagingWindowFonts=GetProfileMessagingWindowFonts(profile),
                LinkedInTokens = GetLinkedInProfiles(profile),
                MessagingWindow = GetProfileMessagingWindow(profile),
                NovellAccounts = GetNovellProfiles(profile),
                Profiles = GetProfilePlace(profile),
                SalesForce = new ProfileSalesForce(),
                Sip = GetSipProfiles(profile),
                SkypeAccounts = GetSkypeProfilles(profile),
                Synchronization = GetProfileSynchronization(profile),
                TwitterTokens = GetTwitterProfiles(profile),
                DropboxTokens=GetDropBoxAccounts(profile),
                MsExchangeList=GetMsExchang(profile),
                SalesForceList = GetSalesForceList(profile),
                FacebookTokens=GetFacebookTokens(profile),
                GoogleTokens=GetGoogleTokens(profile)
            };
            return profileSet;
        }

        /// <summary>
        /// Converts client Facebook logins back to server objects, renaming UserID to UserId, and
        /// returns an array.
        /// </summary>
        private static ProfileFacebook[] GetFacebookProfile(TorbeLioManager profile)
        {
            return profile.FBAccounts.Select(account => new ProfileFacebook
            {
                Enabled = account.Enabled,
                UserId = account.UserID,
                Password = account.Password
            }).ToArray();
        }

        /// <summary>
        /// Restores all five Google token fields, mirroring GetTorbeLioGoogleSocialMedia.
        /// </summary>
        private static ProfileGoogleToken[] GetGoogleTokens(TorbeLioManager profile)
        {
            return profile.GoogleTokens.Select(account => new ProfileGoogleToken
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserId = account.UserID,
                UserName = account.UserName
            }).ToArray();
        }

        /// <summary>
        /// Restores Facebook token pairs into the server's FacebookTokens array, which is separate
        /// from the password-based FacebookAccounts.
        /// </summary>
        private static ProfileFacebookToken[] GetFacebookTokens(TorbeLioManager profile)
        {
            return profile.FacebookTokens.Select(account => new ProfileFacebookToken
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserId = account.UserID,
                UserName = account.UserName
            }).ToArray();
        }

        /// <summary>
        /// Writes every client SalesForce entry back to the array in list order. A server single
        /// entry that was merged into the list on the way in comes back as a list item here.
        /// </summary>
        private static ProfileSalesForce[] GetSalesForceList(TorbeLioManager profile)
        {
            return profile.SalesForceList.Select(account => new ProfileSalesForce
            {
                Enabled = account.Enabled,
                Password = account.Password,
                SecurityToken = account.SecurityToken,
                UserId = account.UserID,
            }).ToArray();
        }

        /// <summary>
        /// Copies the nine Exchange fields back with the same names on both sides.
        /// </summary>
        private static ProfileMsExchange[] GetMsExchang(TorbeLioManager profile)
        {
            return profile.MsExchangeList.Select(account => new ProfileMsExchange
            {
                AutoDiscovery = account.AutoDiscovery,
                Domain = account.Domain,
                EmailAutodisovery = account.EmailAutodisovery,
                Enabled = account.Enabled,
                Password = account.Password,
                URL = account.URL,
                UserAndPwdIsEnabled = account.UserAndPwdIsEnabled,
                UserID = account.UserID,
                Version = account.Version
            }).ToArray();
        }

        /// <summary>
        /// Dropbox tokens go back with their four fields, and UserID becomes UserId.
        /// </summary>
        private static ProfileDropBox[] GetDropBoxAccounts(TorbeLioManager profile)
        {
            return profile.DropboxTokens.Select(account => new ProfileDropBox
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserId = account.UserID
            }).ToArray();
        }

        /// <summary>
        /// Makes no null checks. MessagingWindowFonts and both of its settings objects must exist,
        /// which GetMessagingWindowFonts ensures whenever the server profile had a fonts block.
        /// </summary>
        private static ProfileMessagingFonts GetProfileMessagingWindowFonts(TorbeLioManager profile)
        {
            var fonts = new ProfileMessagingFonts();
            // This is the only scalar on the fonts object; the two settings blocks below are
            // rebuilt as new server objects.
            fonts.CustomFontsAvailable= profile.MessagingWindowFonts._customFontsAvailable;

            fonts.IncomingMessageFonts = new ProfileMessagingFontsSettings
            {
                MyMessagesFontBold = profile.MessagingWindowFonts._incomingMessageFonts._messagesFontBold,
                MyMessagesFontColor = profile.MessagingWindowFonts._incomingMessageFonts._messagesFontColor,
                MyMessagesFontItalic = profile.MessagingWindowFonts._incomingMessageFonts._messagesFontItalic,
                MyMessagesFontSize = profile.MessagingWindowFonts._incomingMessageFonts._messagesFontSize,
                MyMessagesFontStyle = profile.MessagingWindowFonts._incomingMessageFonts._messagesFontStyle
            };
            fonts.OutgoingMessageFonts = new ProfileMessagingFontsSettings
            {
                MyMessagesFontBold = profile.MessagingWindowFonts._outgoingMessageFonts._messagesFontBold,
                MyMessagesFontColor = profile.MessagingWindowFonts._outgoingMessageFonts._messagesFontColor,
                MyMessagesFontItalic = profile.MessagingWindowFonts._outgoingMessageFonts._messagesFontItalic,
                MyMessagesFontSize = profile.MessagingWindowFonts._outgoingMessageFonts._messagesFontSize,
                MyMessagesFontStyle = profile.MessagingWindowFonts._outgoingMessageFonts._messagesFontStyle
            };
            return fonts;
        }
        
        /// <summary>
        /// ExternalDomain goes back into HostExternal, reversing the rename in
        /// GetCybeToLyncProfile.
        /// </summary>
        private static ProfileLync[] GetLyncAccount(TorbeLioManager profile)
        {
            return profile.LyncAccounts.Select(account => new ProfileLync
            {
                Enabled = account.Enabled,
                Host = account.Host,
                HostExternal = account.ExternalDomain,
                Password = account.Password,
                UseAutoDiscovery = account.UseAutoDiscovery,
                UserId = account.UserID,
                AccountType=account.AccountType
            }).ToArray();
        }

        /// <summary>
        /// A null ExchangeAdditional, which GetTorbeLioGwAdditionalForMsExchenge gives for a server
        /// profile without Exchange extras, goes back as null. The fields map back one to one, with
        /// ID becoming Id except GChatFolderID.
        /// </summary>
        private static ProfileExchangeAdditional GetProfileMsExchangeAdditional(TorbeLioManager profile)
        {
            if (profile.ExchangeAdditional == null)
            {
                return null;
            }
            var additional = new ProfileExchangeAdditional();
            additional.AttachRecord = profile.ExchangeAdditional.AttachRecord;
            additional.AutoSendRecords2GW = profile.ExchangeAdditional.AutoSendRecords2GW;
            additional.DialedFolder = profile.ExchangeAdditional.DialedFolder;
            additional.DialedFolderId = profile.ExchangeAdditional.DialedFolderID;
            additional.ImFolder = profile.ExchangeAdditional.IMFolder;
            additional.ImFolderId = profile.ExchangeAdditional.IMFolderID;
            additional.ImTimerInterval = profile.ExchangeAdditional.IMTimerInterval;
            additional.IncomeFolder = profile.ExchangeAdditional.IncomeFolder;
            additional.IncomeFolderId = profile.ExchangeAdditional.IncomeFolderID;
            additional.MissedFolder = profile.ExchangeAdditional.MissedFolder;
            additional.MissedFolderId = profile.ExchangeAdditional.MissedFolderID;
            additional.RecordsFolder = profile.ExchangeAdditional.RecordsFolder;
            additional.RecordsFolderId = profile.ExchangeAdditional.RecordsFolderID;
            additional.SendImEventGw = profile.ExchangeAdditional.SendIMEventGW;
            additional.SendPhoneEvents2GW = profile.ExchangeAdditional.SendPhoneEvents2GW;
            additional.SendRecords2GW = profile.ExchangeAdditional.SendRecords2GW;
            additional.SendSmsEventGW = profile.ExchangeAdditional.SendSMSEventGW;
            additional.SmsFolder = profile.ExchangeAdditional.SMSFolder;
            additional.SmsFolderId = profile.ExchangeAdditional.SMSFolderID;
            additional.SocialFolder = profile.ExchangeAdditional.SocialFolder;
            additional.SocialFolderId = profile.ExchangeAdditional.SocialFolderID;
            additional.GChatFolder = profile.ExchangeAdditional.GChatFolder;
            additional.GChatFolderID = profile.ExchangeAdditional.GChatFolderID;
            additional.GChatTimerInterval = profile.ExchangeAdditional.GChatTimerInterval;
            additional.SendGChatEventGW = profile.ExchangeAdditional.SendGChatEventGW;

            return additional;
        }

        /// <summary>
        /// Restores the application preferences, reversing the renames made in GetTorbeLioApp:
        /// IncomingRingtonPath becomes IncomingMessageRingtonPath and RecordsPath becomes
        /// RecordPath. The field order differs from the forward method, but every field appears in
        /// both.
        /// </summary>
        private static ProfileApp GetProfileApp(TorbeLioManager profile)
        {
            return new ProfileApp
            {
                AttachToMain = profile.App.AttachToMain,
                AudioTOS = profile.App.AudioTOS,
                AutoConference = profile.App.AutoConference,
                DialingRingtonPath = profile.App.DialingRingtonPath,
                FileTransferPath = profile.App.FileTransferPath,
                IncomingMessageRingtonPath = profile.App.IncomingRingtonPath,
                IncomingMessageSoundPath = profile.App.IncomingMessageSoundPath,
                MinimizeOnStart = profile.App.MinimizeOnStart,
                MinimizeToTray = profile.App.MinimizeToTray,
                PlaySoundIncomingMessage = profile.App.PlaySoundIncomingMessage,
                Priority = profile.App.Priority,
                RecordPath = profile.App.RecordsPath,
                SendSmsWithSkySmsServer = profile.App.SendSMSWithSKySMSServer,
                ShowCallNotification = profile.App.ShowCallNotification,
                ShowCloseForm = profile.App.ShowCloseForm,
                ShowNotesWindowOnCallStart = profile.App.ShowNotesWindowOnCallStart,
                SignalTOS = profile.App.SignalTOS,
                SkySmsServerEmail = profile.App.SKySMSServerEmail,
                StartMinGw = profile.App.StartMinGW,
                StartSKwithGW = profile.App.StartSKwithGW,
                TOS = profile.App.TOS,
                UseDropbox = profile.App.UseDropbox,
                CallsWindowNoPopUps = profile.App.CallsWindowNoPopUps,
                DropboxFolder=profile.App.DropboxFolder,
                FacebookUpdateInterval = profile.App.FacebookUpdateInterval,
                GooglePlusUpdateInterval = profile.App.GooglePlusUpdateInterval,
                LinkedInUpdateInterval = profile.App.LinkedInUpdateInterval,
                OnlineBookUpdateInterval = profile.App.OnlineBookUpdateInterval,
                SearchDelay = profile.App.SearchDelay,
                SearchMinimalNumberOfSymbols = profile.App.SearchMinimalNumberOfSymbols,
                SecureChatSaveAction = profile.App.SecureChatSaveAction,
                SecureChatSaveType = profile.App.SecureChatSaveType,
                TwitterInUpdateInterval = profile.App.TwitterInUpdateInterval,
                UiImSecureChatTimeout = profile.App.UiImSecureChatTimeout,
                ActivatePopupNotifyPinnedContacts = profile.App.ActivatePopupNotifyPinnedContacts
            };
        }

        /// <summary>
        /// Twitter token pairs go back with four fields, and UserID becomes UserId.
        /// </summary>
        private static ProfileTwitter[] GetTwitterProfiles(TorbeLioManager profile)
        {
            return profile.TwitterTokens.Select(account => new ProfileTwitter
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserId = account.UserID
            }).ToArray();
        }

        /// <summary>
        /// Rebuilds the eleven synchronization settings from the manager, writing
        /// SalesForceSmsSynchEnabled into the server's SalesForceSmsSynchEnable. A null
        /// Synchronization throws NullReferenceException.
        /// </summary>
        private static ProfileSynchronization GetProfileSynchronization(TorbeLioManager profile)
        {
            return new ProfileSynchronization
            {
                CloudCallSynchEnabled = profile.Synchronization.CloudCallSynchEnabled,
                CloudCertificateName = profile.Synchronization.CloudCertificateName,
                CloudImSynchEnabled = profile.Synchronization.CloudImSynchEnabled,
                CloudImSynchInterval = profile.Synchronization.CloudImSynchInterval,
                CloudSmsSynchEnabled = profile.Synchronization.CloudSmsSynchEnabled,
                CloudSynchInterval = profile.Synchronization.CloudSynchInterval,
                CloudUrl = profile.Synchronization.CloudUrl,
                SalesForceCallSynchEnabled = profile.Synchronization.SalesForceCallSynchEnabled,
                SalesForceImSynchEnabled = profile.Synchronization.SalesForceImSynchEnabled,
                SalesForceImSynchInterval = profile.Synchronization.SalesForceImSynchInterval,
                SalesForceSmsSynchEnable = profile.Synchronization.SalesForceSmsSynchEnabled
            };
        }

        /// <summary>
        /// Skype logins go back as an array, preserving the client list order.
        /// </summary>
        private static ProfileSkype[] GetSkypeProfilles(TorbeLioManager profile)
        {
            return profile.SkypeAccounts.Select(account => new ProfileSkype
            {
                Enabled = account.Enabled,
                Password = account.Password,
                UserId = account.UserID
            }).ToArray();
        }

        /// <summary>
        /// Every SIP account is written back with its DialingPlan and IsDefault flag. No check is
        /// made that only one entry is marked default.
        /// </summary>
        private static ProfileSip[] GetSipProfiles(TorbeLioManager profile)
        {
            return profile.Sip.Select(sip => new ProfileSip
            {
                DialingPlan = sip.DialingPlan,
                Enabled = sip.Enabled,
                Host = sip.Host,
                IsDefault = sip.IsDefault,
                Name = sip.Name,
                Password = sip.Password,
                UserId = sip.UserID
            }).ToArray();
        }

        /// <summary>
        /// Each client place profile becomes a ProfilePlace. Its name is copied and its audio/video
        /// block is rebuilt by GetProfileAudioVideo.
        /// </summary>
        private static ProfilePlace[] GetProfilePlace(TorbeLioManager profile)
        {
            return profile.Profiles.Select(item => new ProfilePlace
            {
                AudioVideo = GetProfileAudioVideo(item.AudioVideo),
                ProfileName = item.ProfileName
            }).ToArray();
        }

        /// <summary>
        /// Mirrors GetAudioVideo field for field. A null AudioVideo on any place throws
        /// NullReferenceException.
        /// </summary>
        private static ProfileAudioVideo GetProfileAudioVideo(TorbeLioAudioVideo profile)
        {
            return new ProfileAudioVideo
            {
                CameraDevice = profile.CameraDevice,
                DisabledCodecs = profile.DisabledCodecs,
                EnabledCodecs = profile.EnabledCodecs,
                HeadsetBackgroundNoiseReduction = profile.HeadsetBackgroundNoiseReduction,
                HeadsetEchoCancellation = profile.HeadsetEchoCancellation,
                HeadsetMicrophone = profile.HeadsetMicrophone,
                HeadsetSpeaker = profile.HeadsetSpeaker,
                RingerDevice = profile.RingerDevice,
                SpeakerphoneBackgroundNoiseReduction = profile.SpeakerphoneBackgroundNoiseReduction,
                SpeakerphoneEchoCancellation = profile.SpeakerphoneEchoCancellation,
                SpeakerphoneMicrophone = profile.SpeakerphoneMicrophone,
                SpeakerphoneSpeaker = profile.SpeakerphoneSpeaker
            };
        }

        /// <summary>
        /// Uses the shared GetProfileIm converter, so Novell entries receive the same CustomData
        /// cast as ordinary IM accounts.
        /// </summary>
        private static ProfileIm[] GetNovellProfiles(TorbeLioManager profile)
        {
            return profile.NovellAccounts.Select(GetProfileIm).ToArray();
        }

        /// <summary>
        /// Rebuilds the message-window options, turning the client's string count back into the
        /// server's integer.
        /// </summary>
        private static ProfileMessagingWindow GetProfileMessagingWindow(TorbeLioManager profile)
        {
            return new ProfileMessagingWindow
            {
                DisplayName = profile.MessagingWindow._displayname,
                MessagesFromNewLine = profile.MessagingWindow._messagesFromNewLine,
                NumRecentMessages = string.IsNullOrEmpty(profile.MessagingWindow._numberRecentMessages) ? 0 : int.Parse(profile.MessagingWindow._numberRecentMessages),
                ShowHistory = profile.MessagingWindow._showHistory,
                ShowNames = profile.MessagingWindow._showNames
            };
        }        

        /// <summary>
        /// LinkedIn tokens go back with all five fields, UserName included.
        /// </summary>
        private static ProfileLinkedIn[] GetLinkedInProfiles(TorbeLioManager profile)
        {
            return profile.LinkedInTokens.Select(account => new ProfileLinkedIn
            {
                Enabled = account.Enabled,
                Token = account.Token,
                TokenSecret = account.TokenSecret,
                UserId = account.UserID,
                UserName = account.UserName
            }).ToArray();
        }

        /// <summary>
        /// Converts the client IM list back through GetProfileIm, keeping list order.
        /// </summary>
        private static ProfileIm[] GetIMProfiles(TorbeLioManager profile)
        {
            return profile.ImList.Select(GetProfileIm).ToArray();
        }

        /// <summary>
        /// Shared by the single IM entry, ImList and NovellAccounts. The explicit cast to string
        /// throws InvalidCastException when CustomData holds an object of another type. A null
        /// CustomData passes through as null.
        /// </summary>
        private static ProfileIm GetProfileIm(TorbeLioIM profile)
        {
            return new ProfileIm
            {
                CustomData =(string) profile.CustomData,
                Enabled = profile.Enabled,
                Host = profile.Host,
                Password = profile.Password,
                Port = profile.Port,
                UserId = profile.UserID,
                UseSSL = profile.UseSSL
            };
        }

        /// <summary>
        /// Only the main account's password and user id are restored. A null GWTalkAcc throws
        /// NullReferenceException.
        /// </summary>
        private static ProfileGwtalk GetProfileGwtalk(TorbeLioManager profile)
        {
            return new ProfileGwtalk
            {
                Password = profile.GWTalkAcc.Password,
                UserId = profile.GWTalkAcc.UserID
            };
        }

        /// <summary>
        /// Reverses GetTorbeLioGwAdditional: each folder name, folder id, flag and timer interval
        /// goes back, with ID renamed to Id except GChatFolderID. A null GWAdditional throws at the
        /// first read.
        /// </summary>
        private static ProfileGroupWiseAdditional GetProfileGroupWiseAdditional(TorbeLioManager profile)
        {
            return new ProfileGroupWiseAdditional
            {
                AttachRecord = profile.GWAdditional.AttachRecord,
                AutoSendRecords2GW = profile.GWAdditional.AutoSendRecords2GW,
                DialedFolder = profile.GWAdditional.DialedFolder,
                DialedFolderId = profile.GWAdditional.DialedFolderID,
                ImFolder = profile.GWAdditional.IMFolder,
                ImFolderId = profile.GWAdditional.IMFolderID,
                ImTimerInterval = profile.GWAdditional.IMTimerInterval,
                IncomeFolder = profile.GWAdditional.IncomeFolder,
                IncomeFolderId = profile.GWAdditional.IncomeFolderID,
                MissedFolder = profile.GWAdditional.MissedFolder,
                MissedFolderId = profile.GWAdditional.MissedFolderID,
                RecordsFolder = profile.GWAdditional.RecordsFolder,
                RecordsFolderId = profile.GWAdditional.RecordsFolderID,
                SendImEventGw = profile.GWAdditional.SendIMEventGW,
                SendPhoneEvents2GW = profile.GWAdditional.SendPhoneEvents2GW,
                SendRecords2GW = profile.GWAdditional.SendRecords2GW,
                SendSmsEventGW = profile.GWAdditional.SendSMSEventGW,
                SmsFolder = profile.GWAdditional.SMSFolder,
                SmsFolderId = profile.GWAdditional.SMSFolderID,
                SocialFolder = profile.GWAdditional.SocialFolder,
                SocialFolderId = profile.GWAdditional.SocialFolderID,
                GChatFolder = profile.GWAdditional.GChatFolder,
                GChatFolderID = profile.GWAdditional.GChatFolderID,
                GChatTimerInterval = profile.GWAdditional.GChatTimerInterval,
                SendGChatEventGW = profile.GWAdditional.SendGChatEventGW
            };
        }

        /// <summary>
        /// Client GroupWise accounts in GwList become the server's GroupWiseAccounts array. The
        /// separate GW member is not filled from them.
        /// </summary>
        private static ProfileGroupWise[] GetProfileGroupWise(TorbeLioManager profile)
        {
            return profile.GwList.Select(account => new ProfileGroupWise
            {
                Enabled = account.Enabled,
                Host = account.Host,
                Password = account.Password,
                Port = account.Port,
                UserId = account.UserID,
                UseSSL = account.UseSSL,
                Version = account.Version
            }).ToArray();
        }

        /// <summary>
        /// Copies the six dialing-rule values back without change. A null DialLogic throws
        /// NullReferenceException.
        /// </summary>
        private static ProfileDialLogic GetProfileDialLogic(TorbeLioManager profile)
        {
            return new ProfileDialLogic
            {
                AddCityCode = profile.DialLogic.AddCityCode,
                AddCountryCode = profile.DialLogic.AddCountryCode,
                ADigits = profile.DialLogic.ADigits,
                BDigits = profile.DialLogic.BDigits,
                CityCode = profile.DialLogic.CityCode,
                CountryCode = profile.DialLogic.CountryCode
            };
        }

        /// <summary>
        /// AIM logins go back with three fields, and UserID becomes UserId.
        /// </summary>
        private static ProfileAim[] GetAimPorfile(TorbeLioManager profile)
        {
            return profile.AIMAccounts.Select(account => new ProfileAim
            {
                Enabled = account.Enabled,
                Password = account.Password,
                UserId = account.UserID
            }).ToArray();
        }

        /// <summary>
        /// ICQ logins go back with three fields. A null ICQAccounts makes Select throw
        /// ArgumentNullException.
        /// </summary>
        private static ProfileICQ[] GetICQProfile(TorbeLioManager profile)
        {
            return profile.ICQAccounts.Select(account => new ProfileICQ
            {
                Enabled = account.Enabled,
                UserId = account.UserID,
                Password = account.Password
            }).ToArray();
        }
    }
}
