using System;
using ElleLia.Enums;
using ElleLia.Providers;

namespace GUI.WPF.Chat.Factory
{
    public static class ChatItemFactory
    {
        public static ViewModel.ChatItemViewModel GetChatItem(BaseChat chat, ChatNotification notification,
            Action<ViewModel.ChatItemViewModel> removeChat)
        {
            var type = chat.Type;
            switch (type)
            {
                case BuddyType.GWIM:
                    return new ViewModel.SkypeItemViewModel(chat, notification,removeChat);
                case BuddyType.XMPP:
                    return new ViewModel.XMPPItemViewModel(chat, notification, removeChat);
                case BuddyType.EXCHANGE:
                    return new ViewModel.NovellItemViewModel(chat, notification, removeChat);
                case BuddyType.ICQ:
                    return new ViewModel.ICQItemViewModel(chat, notification, removeChat);
                case BuddyType.AOL:
                    return new ViewModel.AIMItemViewModel(chat, notification, removeChat);
                case BuddyType.FACEBOOK:
                    return new ViewModel.FacebookPyItemViewModel(chat, notification, removeChat);
                case BuddyType.LYNC:
                    return new ViewModel.LyncItemViewModel(chat, notification, removeChat);
                case BuddyType.TWITTER:
                    return new ViewModel.TwitterItemViewModel(chat, notification, removeChat);
                default:
                    return null;
            }
        }
    }
}
