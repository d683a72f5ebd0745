using System.Windows;
using Locale;
using Localization = Locale.Localization;

namespace GUI.WPF.StaticTools
{
    /// <summary>
    /// The standard WPF message boxes of the client
    /// </summary>
    public static class StandartMessageBox
    {
        public static MessageBoxResult ShowMessage(string message, string title, MessageBoxButton buttons, MessageBoxImage icon)
        {
            return MessageBox.Show(message, title, buttons, icon);
        }

        public static MessageBoxResult RestartProgrammMessage()
        {
            return ShowMessage("The program must be restarted to apply the changes. Restart now?", " Komnicator ",
                MessageBoxButton.OKCancel, MessageBoxImage.Question);
        }

        public static void ShowPermissionsDeniedMessage(string message)
        {
            ShowMessage(message, Localization.GetString("Error"), MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void ShowUnableToActionWithUser(string message)
        {
            ShowMessage(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public static void ShowPleaseRegisterMessage()
        {
            ShowMessage("Please register a Komnicator account first.", string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static void ShowMesssageActionNotAllowed()
        {
            ShowMessage("This action is not allowed by your licence.", string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
