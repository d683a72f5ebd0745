using CommunicationProviders;
using CommunicationProviders.Providers.Facebook;
using Locale;
using Localization = Locale.Localization;
using ElleLia.Enums;
using System.Windows;

namespace GUI.ChatManagement
{
  public class FacebookOpenChatCommand : OpenChatCommand
  {
    /// <summary>
    /// Fb Provider
    /// </summary>
    private FacebookProvider _fbProvider;


    /// <summary>
    /// True if group chat otherwise simle chat.
    /// </summary>
    private bool _isGroupChat;

    private string _recipientDisplayName;

    private string _recipientId;


    /// <summary>
    /// Command to open Facebook chat
    /// </summary>
    /// <param name="displayName">Buddy user name</param>
    public FacebookOpenChatCommand(string displayName,string recipientId, long contactId, bool isGroupChat) : base(displayName, contactId)
    {
            _fbProvider = ProviderFactory.FacebookProvider;
            _isGroupChat = isGroupChat;
            _recipientDisplayName = displayName;
            _recipientId = recipientId;
    }

    /// <summary>
    /// Provider specific action
    /// </summary>
    protected override void PrepareChat()
    {
      var account = _fbProvider.GetFacebookAccount(string.Empty);

      if (account == null || !account.Connected)
      {
        CreateMessageNoActiveAccount(Localization.GetString("Facebook"));
        return;
      }

      if(!_fbProvider.ChatIsExist(_recipientId, account))
      {
            _fbProvider.CreateChat(account, _recipientDisplayName, _recipientId, false, _RContactId, _isGroupChat);
      }

            _fbProvider.ActiveChat(_recipientId, account);
    }

    /// <summary>
    /// Display message "To start session you need to connect facebook"
    /// </summary>
    private void CreateMessageNoActiveAccount(string message)
    {
      var sMessage = string.Format(Localization.GetString("AddAccountInfoMessage"), message);
      MessageBox.Show(sMessage,string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
    }
  }
}
