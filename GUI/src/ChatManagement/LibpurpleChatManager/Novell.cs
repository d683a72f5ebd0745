using CommunicationProviders.Providers.LibPurple;
using Locale;
using System;

namespace GUI.ChatManagement.LibpurpleChatManager
{ 
  /// <summary>
  /// Novel Chat
  /// </summary>
  public class Novell : LibpurpleCommom
  {
    /// <summary>
    /// Account data store
    /// </summary>
    private LibPurpleAccount _account;

    /// <summary>
    /// Ctor()
    /// </summary>
    /// <param name="accountState">Account data</param>
    public Novell(GUI.Infrastructure.IAccountsState accountState, LibPurpleAccount account) : base(accountState)
    {
      _account = account;
      CanChat = AccountIsEnabled();
    }

    /// <summary>
    /// Data return message
    /// </summary>
    /// <returns></returns>
    public override string GetMessage()
    {
      return String.Format(Localization.GetString("ProviderEmail"), "Novell");
    }

    /// <summary>
    /// Check if acccount enabled
    /// </summary>
    /// <returns>True if account is enable</returns>
    private bool AccountIsEnabled()
    {
      if (_account != null && _accountState.NovellIsEnabled && _account.IsConnected)
      {
        return true;
      }

      return false;
    }
  }
}
