/*
 * Specialises the chat item view model for ICQ. It maps the chat's online status to an icon string
 * through one ICQPresence instance.
 */
using System;
using System.ComponentModel;
using ElleLia.Providers;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;

namespace GUI.WPF.Chat.ViewModel
{
    [LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class ICQItemViewModel : ChatItemViewModel
    {
        /// <summary>
        /// Static, so every ICQ chat item reuses the same presence mapper instead of creating its
        /// own.
        /// </summary>
        private static ICQPresence _presence = new ICQPresence();

        public ICQItemViewModel(BaseChat chat, ChatNotification notification, Action<ChatItemViewModel> removeChat)
            : base(chat, notification, removeChat)
        {
        }

        public override string ProtocolIcon
        {
            // Read on each access, so the icon follows the chat's current OnlineStatus.
            get { return _presence.GetPresence(_chat.OnlineStatus); }
        }

        public override string OfflineProtocolIcon
        {
            // Always asks for the OFFLINE icon, whatever the chat's current status.
            get { return _presence.GetPresence(EnuBuddyStatus.OFFLINE); }
        }

        protected override string GetAcccountName()
        {
            return _chat.AccountName;
        }
    }
}
