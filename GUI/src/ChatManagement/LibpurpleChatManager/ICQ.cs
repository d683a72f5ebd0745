using CommunicationProviders.Providers.LibPurple;
using Locale;
using System;

namespace GUI.ChatManagement.LibpurpleChatManager
{ 
  /// <summary>
  /// ICQ chat
  /// </summary>
  public class ICQ : LibpurpleCommom
  {
    /// <summary>
    /// Object store account data
    /// </summary>
    private LibPurpleAccount _account;


    /// <summary>
    /// Ctor()
    /// </summary>
    /// <param name="accountState">Account data</param>
    public ICQ(GUI.Infrastructure.IAccountsState accountState, LibPurpleAccount account) : base(accountState)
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
      return String.Format(Localization.GetString("ProviderEmail"), "ICQ");
    }


    /// <summary>
    /// Check if acccount enabled
    /// </summary>
    /// <returns>True if account is enable</returns>
    private bool AccountIsEnabled()
    {
      if(_account != null && _accountState.ICQIsEnabled && _account.IsConnected)
      {
        return true;
      } 

      return false;
    }
  }
}
