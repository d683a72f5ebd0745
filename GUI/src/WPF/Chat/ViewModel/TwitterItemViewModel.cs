/*
 * Chat list item for Twitter chats. Its icons come from a shared TwitterPresence built with the
 * direct-message flag on, and the account name comes straight from the chat.
 */
using GUI.WPF.AccountPresenter;
using GUI.WPF.AccountPresenter.Presence;
using GUI.WPF.Chat;
using ElleLia.Enums;
using ElleLia;
using ElleLia.Providers;
using System;
using MessageBox = System.Windows.MessageBox;

namespace GUI.WPF.Chat.ViewModel
{
  public partial class TwitterItemViewModel : ChatItemViewModel
  {
    /// <summary>
    /// Static field initializers run in textual order, so this field must stay above _presence. If
    /// it moved below, the presence would be built with the default value false.
    /// </summary>
    private static bool _twitterAllowDirectMsg = true;
    private static TwitterPresence _presence = new TwitterPresence(_twitterAllowDirectMsg);

    public TwitterItemViewModel(BaseChat chat, ChatNotification notification, Action<ChatItemViewModel> removeChat) : base(chat, notification, removeChat) { }

    /// <summary>
    /// Every status yields an icon, because TwitterPresence falls back to the online icon for
    /// anything but OFFLINE.
    /// </summary>
    public override String ProtocolIcon => _presence.GetPresence(Presence);
    public override String OfflineProtocolIcon => _presence.GetPresence(EnuBuddyStatus.OFFLINE);

    protected override String GetAcccountName()
    {
      return _chat.AccountName;
    }
  }
}
