/*
 * Drives the local side of a secure-chat request for one chat through a modal question box.
 * Execute queues the request onto the UI thread, where ShowMsg opens an MesageBoxEx with the
 * profile's timeout and asks the chat to create a security chat. Remote accept, cancel or error
 * events close that box with Yes or No. Closing the box then either accepts the secure chat or
 * cancels an outgoing request. At most one box is tracked in _messageBox, and each UI step runs
 * through WindowsInvoker.BeginInvoke.
 */
using Localization = Locale.Localization;
using GUI.Infrastructure;
using GUI.WPF.MultiGroupChat;

using ElleLia.Providers;

using System;
using System.Windows;
using System.Windows.Input;

#pragma warning disable 67

namespace GUI.WPF.Chat.Commands
{
    public class SecurityChatCommand : ICommand, IDisposable
    {
        private IAbstractChat _chat;

        private MesageBoxEx _messageBox;

        private BaseChat baseChat;

        /// <summary>
        /// Set from a bool parameter to Execute; a non-bool parameter keeps the value from the
        /// previous call.
        /// </summary>
        private bool _isGroupChatCommand;

        public SecurityChatCommand(IAbstractChat chat)
        {
            _chat = chat;
            // The chat must be a BaseChat: the cast gives null otherwise and the subscriptions
            // below throw.
            baseChat = _chat as BaseChat;
            baseChat.SecureChatCanceled += OnSecureChatCanceled;
            // Errors are handled the same as cancellation and answer the box with No.
            baseChat.SecureChatError += OnSecureChatCanceled;
            baseChat.SecureChatAccepted += OnSecureChatAccepted;
        }

        private void OnSecureChatCanceled(object sender, EventArgs e)
        {
            WindowsInvoker.BeginInvoke(
                () => { SecureChatCanceled(sender, e); });
        }

        private void SecureChatCanceled(object sender, EventArgs e)
        {
            // Acts only while a box is open; Result is set before Close so MessageBoxClose can
            // read the outcome.
            if (_messageBox != null)
            {
                _messageBox.Result = MessageBoxResult.No;
                _messageBox.Close();
            }
        }

        private void OnSecureChatAccepted(object sender, EventArgs e)
        {
            WindowsInvoker.BeginInvoke(
                () => { SecureChatAccepted(sender, e); });
        }

        private void SecureChatAccepted(object sender, EventArgs e)
        {
            if (_messageBox != null)
            {
                _messageBox.Result = MessageBoxResult.Yes;
                _messageBox.Close();
            }
        }

        private void SecureChatRequest(object sender, EventArgs e)
        {
            WindowsInvoker.BeginInvoke(
               () => { ShowMsg(sender, e); });
        }

        private void ShowMsg(object sender, EventArgs e)
        {
            // Nothing happens unless IsProVersion returns true.
            if (GenericController.Instance.IsProVersion("167"))
            {
                // A second request while a box is open is dropped.
                if (_messageBox != null)
                {
                    return;
                }
                if (_chat != null)	
                {	
                    if (!baseChat.IsSecurityModeOn)	
                    { 
                        int timeout = GwtalkProfile.Instance.Profile.App.UiImSecureChatTimeout;	
                        var description =	
                            string.Format(Localization.GetString("CHAT_REQUEST_SECURITY_QUESTION"), _chat.RemoteName);	

                        _messageBox = new MesageBoxEx(description, Localization.GetString("TABLIST_SECURE_CHAT"), 
                            MessageBoxImage.Question, SpecialButton.Cancel, Visibility.Hidden, timeout);	

                        // The request starts right after the box is built, with the same timeout
                        // read again from the profile.
                        _chat.CreateSecurityChat(GwtalkProfile.Instance.Profile.App.UiImSecureChatTimeout);	

                        // Subscribed before the box can close, so closing it leads to
                        // MessageBoxClose.
                        _messageBox.Closed += OnClose;	

                        if (!_isGroupChatCommand)	
                        {	
                            _messageBox.ShowSpecialIcon();	
                        }	
                    }	
                    else	
                    {	
                        // With secure mode already on, executing the command cancels the secure
                        // chat instead of asking.
                        CancelSecureChatBeginInvoke();	
                    }	
                }
            }
        }

        private void CancelSecureChatBeginInvoke()
        {
            WindowsInvoker.BeginInvoke(
                  () =>
                  {
                      baseChat.CancelSecureChat();
                  });
        }

        private void OnClose(object sender, EventArgs e)
        {
            WindowsInvoker.BeginInvoke(
                 () => { MessageBoxClose(sender, e); });
        }

        private void MessageBoxClose(object sender, EventArgs e)
        {
            // Dispose may have run before this queued call; then only the box reference is
            // cleared.
            if (baseChat == null)
            {
                _messageBox = null;
                return;
            }
            // Yes accepts unless secure mode is already on; any other result cancels only while
            // the state still shows an outgoing request (RequestOut).
            if (_messageBox.Result == MessageBoxResult.Yes)
            {
                if (!baseChat.IsSecurityModeOn)
                {
                    baseChat.AcceptSecureChat();
                }
            }
            else if (baseChat.SecureState == CryptModule.SecureChatState.RequestOut)
            {
                baseChat.CancelSecureChat();
            }

            // Clearing the field lets the next Execute open a new box.
            _messageBox = null;
        }

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (parameter is bool)
            {
                _isGroupChatCommand = (bool)parameter;
            }
            SecureChatRequest(parameter, null);
        }

        #endregion

        public void Dispose()
        {
            _chat = null;
            if (baseChat != null)
            {
                baseChat.SecureChatCanceled -= OnSecureChatCanceled;
                baseChat.SecureChatError -= OnSecureChatCanceled;
                baseChat.SecureChatAccepted -= OnSecureChatAccepted;
                baseChat = null;
            }
        }

        /// <summary>
        /// Starts with an empty delegate so it is never null; CanExecute always returns true.
        /// </summary>
        public event EventHandler CanExecuteChanged = delegate { };
    }
}
