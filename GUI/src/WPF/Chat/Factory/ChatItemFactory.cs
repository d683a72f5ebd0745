/*
 * Picks the chat item view model subclass that matches the chat's protocol type and passes the
 * chat, its notification and the removal callback unchanged to that constructor.
 */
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
            // The type is read once from the chat, and each listed value maps to exactly one
            // subclass.
            var type = chat.Type;
            switch (type)
            {
                case BuddyType.SKYPE:
                    return new ViewModel.SkypeItemViewModel(chat, notification,removeChat);
                case BuddyType.XMPP:
                    return new ViewModel.XMPPItemViewModel(chat, notification, removeChat);
                case BuddyType.NOVELL:
                    return new ViewModel.NovellItemViewModel(chat, notification, removeChat);
                case BuddyType.ICQ:
                    return new ViewModel.ICQItemViewModel(chat, notification, removeChat);
                case BuddyType.AIM:
                    return new ViewModel.AIMItemViewModel(chat, notification, removeChat);
                case BuddyType.Facebook:
                    return new ViewModel.FacebookPyItemViewModel(chat, notification, removeChat);
                case BuddyType.Lync:
                    return new ViewModel.LyncItemViewModel(chat, notification, removeChat);
                case BuddyType.Twitter:
                    return new ViewModel.TwitterItemViewModel(chat, notification, removeChat);
                // Any protocol type without a case here yields null, so callers must check the
                // result before using it.
                default:
                    return null;
            }
        }
    }
}
