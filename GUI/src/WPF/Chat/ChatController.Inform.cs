using System.Windows;
using CommunicationProviders.Providers.Skype;

namespace GUI.WPF.Chat
{
    /// <summary>The buttons an information message about a contact offers.</summary>
    public enum ButtonAction
    {
        ApplyCancel
    }

    /// <summary>How an information message about a contact looks.</summary>
    public enum StyleInfo
    {
        Question
    }

    public partial class ChatController
    {
        /// <summary>Shows a Skype contact's request to the user; Apply authorizes the contact, Cancel refuses it.</summary>
        public void ShowInformChat(SkypeBuddy buddy, string text, ButtonAction buttons, StyleInfo style)
        {
            MessageBoxResult result = MessageBox.Show(buddy.Name + ": " + text, buddy.Name,
                MessageBoxButton.OKCancel, style == StyleInfo.Question ? MessageBoxImage.Question : MessageBoxImage.Information);
            if (result == MessageBoxResult.OK)
                buddy.SendAuthorize(string.Empty);
            else
                buddy.CancelAuthorization();
        }
    }
}
