/*
 * Chooses the LibPurple chat wrapper for a buddy type; the Aim, Novell and ICQ wrappers set
 * CanChat at construction.
 */
using CommunicationProviders.Providers.LibPurple;
using GUI.Infrastructure;
using ElleLia.Enums;

namespace GUI.ChatManagement.LibpurpleChatManager
{ 
  /// <summary>
  /// Fabric. Depend on type chat return implementer of LibpurpleCommom
  /// </summary>
  public static class LibpurpleChatFabric
  {
    public static LibpurpleCommom GetChatType(GUI.Infrastructure.IAccountsState accountState, BuddyType buddyType, string remoteBoddyType, string _accountId, LibPurpleAccount account)
    {
      switch (buddyType)
      {
        case BuddyType.AIM:
          return new Aim(accountState, account);
        case BuddyType.NOVELL:
          return new Novell(accountState, account);
        case BuddyType.ICQ:
          return new ICQ(accountState, account);
        case BuddyType.XMPP:
        case BuddyType.GoogleTalk:
        case BuddyType.Google_Talk:
        case BuddyType.Facebook:
          // Facebook and both Google Talk values share the Xmpp wrapper, the only one given the
          // remote type and account id.
          return new Xmpp(accountState, remoteBoddyType, _accountId, account);
      }

      // Any other type yields null, so callers must check before reading CanChat.
      return null;
    }
  }
}
