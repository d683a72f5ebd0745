using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GUI.Notifications;
using GUI.WPF.MessageNotification.ViewModel;

namespace GUI.WPF.MessageNotification.View
{
    /// <summary>
    /// Lists the new messages; a double click opens the message's chat and closes the window.
    /// </summary>
    public class MessageNotificationWindow : Window
    {
        public MessageNotificationWindow()
        {
            Width = MessageNotificationViewModel.RWidth;
            SizeToContent = SizeToContent.Height;
            WindowStyle = WindowStyle.ToolWindow;
            ShowInTaskbar = false;
            Topmost = true;
            var list = new ListBox { DisplayMemberPath = "Message" };
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Messages"));
            list.MouseDoubleClick += OnMessageDoubleClick;
            Content = list;
            Closing += (sender, e) =>
            {
                e.Cancel = true;
                Hide();
            };
        }

        private void OnMessageDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var message = ((ListBox)sender).SelectedItem as MessageNotify;
            if (message != null && message.Chat != null)
            {
                message.Chat.ShowCurrentChat();
            }
            Hide();
        }
    }
}
