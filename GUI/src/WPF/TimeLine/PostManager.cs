using System.Windows;
using System.Windows.Controls;
using PelnoTro.SocialMedia.Twitter;

namespace GUI.WPF.TimeLine
{
    /// <summary>
    /// Opens the window to write a post that mentions a user, and posts it through the Twitter account.
    /// </summary>
    public static class PostManager
    {
        public static void OpenMentionView(string accountDisplayName, string buddyName, string serviceDescription)
        {
            var text = new TextBox { Text = string.Format("@{0} ", buddyName), AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 80, Margin = new Thickness(5) };
            var post = new Button { Content = "Post", HorizontalAlignment = HorizontalAlignment.Right, MinWidth = 75, Margin = new Thickness(5) };
            var panel = new DockPanel();
            DockPanel.SetDock(post, Dock.Bottom);
            panel.Children.Add(post);
            panel.Children.Add(text);
            var window = new Window
            {
                Title = string.IsNullOrEmpty(serviceDescription) ? accountDisplayName : string.Format("{0} - {1}", accountDisplayName, serviceDescription),
                Width = 400,
                SizeToContent = SizeToContent.Height,
                Content = panel,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            post.Click += (s, e) =>
            {
                post.IsEnabled = false;
                TwitterManager.Instance.PostToSocialNetwork(text.Text, null, ok => window.Dispatcher.BeginInvoke((System.Action)(() =>
                {
                    if (ok)
                    {
                        window.Close();
                    }
                    else
                    {
                        post.IsEnabled = true;
                    }
                })));
            };
            window.Show();
            text.Focus();
            text.CaretIndex = text.Text.Length;
        }
    }
}
