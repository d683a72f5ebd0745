/*
 * Specialises the chat item view model for Lync. It maps the chat's online status to an icon
 * string through one LyncPresence instance.
 */
using System;
using System.ComponentModel;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using ElleLia.Providers;

namespace GUI.WPF.Chat.ViewModel
{
    [LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class LyncItemViewModel : ChatItemViewModel
    {
        /// <summary>
        /// Static, so every Lync chat item reuses the same presence mapper instead of creating its
        /// own.
        /// </summary>
        private static LyncPresence _presence = new LyncPresence();

        public LyncItemViewModel(BaseChat chat, ChatNotification notification, Action<ChatItemViewModel> removeChat)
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
