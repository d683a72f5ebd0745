using CommunicationProviders.Providers.LibPurple;
using Locale;
using System;

namespace GUI.ChatManagement.LibpurpleChatManager
{
  /// <summary>
  /// Aim chat
  /// </summary>
  public class Aim : LibpurpleCommom
  {
    /// <summary>
    /// Object store account data
    /// </summary>
    private LibPurpleAccount _account;


    /// <summary>
    /// Ctor()
    /// </summary>
    /// <param name="accountState">Account data</param>
    public Aim(GUI.Infrastructure.IAccountsState accountState, LibPurpleAccount account) : base(accountState)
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
      return String.Format(Localization.GetString("ProviderEmail"), "AIM");
    }


    /// <summary>
    /// Check if acccount enabled
    /// </summary>
    /// <returns>True if account is enable</returns>
    private bool AccountIsEnabled()
    {
      if (_account != null && _accountState.AIMIsEnabled && _account.IsConnected)
      {
        return true;
      }

      return false;
    }
  }
}
