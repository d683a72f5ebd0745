using System;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using ElleLia.Providers;

namespace GUI.WPF.Chat.ViewModel
{
    public class XMPPItemViewModel : ChatItemViewModel
    {
        private static readonly XMPPPresence _presence = new XMPPPresence();

        public XMPPItemViewModel(BaseChat chat, ChatNotification notification, Action<ChatItemViewModel> removeChat)
            : base(chat, notification, removeChat)
        {
        }

        public override string ProtocolIcon
        {
            get { return _presence.GetPresence(_chat.OnlineStatus); }
        }

        public override string OfflineProtocolIcon
        {
            get { return _presence.GetPresence(EnuBuddyStatus.OFFLINE); }
        }

        protected override string GetAcccountName()
        {
            return _chat.AccountName;
        }
    }
}
