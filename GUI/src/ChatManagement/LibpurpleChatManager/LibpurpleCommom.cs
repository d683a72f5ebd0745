using CommunicationProviders.Providers.LibPurple;
using GUI.Infrastructure;

namespace GUI.ChatManagement.LibpurpleChatManager
{
  public abstract class LibpurpleCommom
  {
    protected string _message;


    /// <summary>
    /// Accounts enable or disable
    /// </summary>
    protected IAccountsState _accountState;


    /// <summary>
    /// Show text
    /// </summary>
    /// <returns>Text show</returns>
    public abstract string GetMessage();

    public bool CanChat { get; protected set; }

    /// <summary>
    /// Ctor()
    /// </summary>
    /// <param name="accountState">Accounts state</param>
    public LibpurpleCommom(IAccountsState accountState)
    {
      _message = string.Empty;
      _accountState = accountState;
    }
  }
}
