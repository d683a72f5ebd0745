/*
 * Turns an open-chat request into a provider-specific command and runs it. GetOpenChatCommand
 * picks the command class by buddy type. The Skype, LibPurple and Twitter commands receive the
 * provider or manager held in the settable properties, so those must be assigned before requests
 * of that type arrive. CreateNewChatCommand is the entry point: it refuses group chats aimed at
 * one's own account, otherwise executes the command, and logs rather than rethrows any exception.
 */
using CommunicationProviders.Providers.LibPurple;
using CommunicationProviders.Providers.Skype;
using ContactListControls.Actions;
using DataStore.Presences;
using GUI.Infrastructure;
using GUI.WPF.StaticTools;
using Locale;
using ElleLia.Enums;
using ElleLia.SocialMedia.Twitter;
using System;

namespace GUI.ChatManagement
{
    public class ChatCommandsFactory
    {
        /// <summary>
        /// Created once in the static constructor, so it exists before any instance logs.
        /// </summary>
        private static readonly NLog.Logger RLogger;

        /// <summary>
        /// Handed as-is to each Skype command and queried by IsSameSkypeAccount.
        /// </summary>
        public SkypeProvider SkypeProvider { get; set; }

        public ICommandAccount GetSkypeOpenChatCommand(string remoteBuddyName, long contactId)
        {
            return new SkypeOpenChatCommand(remoteBuddyName, contactId, SkypeProvider);
        }

        /// <summary>
        /// Shared by the commands for all five LibPurple-backed buddy types, not only XMPP.
        /// </summary>
        public PurpleProvider PurpleProvider { get; set; }

        public ICommandAccount GetLibPurpleOpenChatCommand(BuddyType type, string remoteBuddyName,
                                                              AccountId account, long contactId, bool isGroupChat)
        {
            return new XmppOpenChatCommand(type, remoteBuddyName, PurpleProvider, account, contactId, isGroupChat);
        }

        public ITwitterManager TwitterManager { get; set; }
        public ICommandAccount GetTwitterOpenChatCommand(string displayName, string account, long contactId)
        {
            return new TwitterOpenChatCommand(TwitterManager, displayName, account, contactId);
        }

        public ICommandAccount GetOpenChatCommand(EventRequestOpenChatArgs e)
        {
            // Example: ICQ takes the LibPurple branch and MSN the Lync branch. An unlisted type
            // throws, which CreateNewChatCommand catches and logs, so no chat opens.
            switch (e.BuddyType)
            {
                case BuddyType.XMPP:
                case BuddyType.GoogleTalk:
                case BuddyType.NOVELL:
                case BuddyType.AIM:
                case BuddyType.ICQ:
                    return GetLibPurpleOpenChatCommand(e.BuddyType, e.BuddyId, e.AccountID, e.ContactId, e.IsGroupChatEvent);
                case BuddyType.SKYPE:
                    return GetSkypeOpenChatCommand(e.BuddyId, e.ContactId);
                case BuddyType.Facebook:
                    // The Facebook command gets no provider from this class; its constructor
                    // fetches one itself.
                    return GetFacebookOpenChatCommand(e.DisplayName, e.BuddyId, e.ContactId, e.IsGroupChatEvent);
                case BuddyType.Twitter:
                    return GetTwitterOpenChatCommand(e.DisplayName, e.BuddyId, e.ContactId);
                case BuddyType.Lync:
                case BuddyType.MSN:
                    return GetTLyncOpenChatCommand(e.DisplayName, e.BuddyId, e.ContactId, e.IsGroupChatEvent);
                default:
                    throw new InvalidOperationException("Not support command");
            }
        }

        private ICommandAccount GetFacebookOpenChatCommand(string displayName, string buddyId, long contactId, bool isGroupChat)
        {
            return new FacebookOpenChatCommand(displayName, buddyId, contactId,  isGroupChat);
        }

        private ICommandAccount GetTLyncOpenChatCommand(string displayName, string buddy, long contactId, bool isGroupChat)
        {
            return new LyncOpenChatCommand(buddy, contactId, isGroupChat);
        }

        public void CreateNewChatCommand(EventRequestOpenChatArgs e)
        {
            try
            {
                // Checked before any command is built, so a refused group chat only shows the
                // alert.
                if (e.IsGroupChatEvent && IsAnyMyAccount(e))
                {
                    var sAlertMessage = Localization.GetString("AlertTitle");
                    StandartMessageBox.ShowUnableToActionWithUser(sAlertMessage);
                    return;
                }

                GetOpenChatCommand(e).Execute();
            }
            catch (Exception ex)
            {
                // Errors from building or executing the command, including the unsupported-type
                // throw, end here and are not rethrown.
                RLogger.Log<Exception>(NLog.LogLevel.Error, ex);
            }
        }

        private bool IsSameSkypeAccount(EventRequestOpenChatArgs e)
        {
            return e.BuddyType == BuddyType.SKYPE && SkypeProvider.IsToMyself(e.BuddyId);
        }

        private bool IsAnyMyAccount(EventRequestOpenChatArgs e)
        {
            // Substring test: a BuddyId of "bob" matches account text containing "bob2" as well as
            // "bob".
            var idText = e.AccountID.ToString();

            return idText.Contains(e.BuddyId);
        }

        static ChatCommandsFactory()
        {
            RLogger = NLog.LogManager.GetCurrentClassLogger();
        }
    }
}
