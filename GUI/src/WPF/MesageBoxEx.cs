using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CommunicationProviders.MultiGroupChat;

namespace GUI.WPF
{
    /// <summary>
    /// A message box with the client's special button sets, an optional check box and an optional time-out
    /// </summary>
    public class MesageBoxEx : Window
    {
        private readonly CheckBox _checkBox;
        private readonly DispatcherTimer _timer;

        public MesageBoxEx(string message, string title, MessageBoxImage image, SpecialButton buttons, Visibility checkBoxVisibility, int timeOut)
            : this(message, title, string.Empty, image, checkBoxVisibility, timeOut)
        {
            switch (buttons)
            {
                case SpecialButton.Ok:
                    AddButton("OK", MessageBoxResult.OK);
                    break;
                case SpecialButton.Cancel:
                    AddButton("Cancel", MessageBoxResult.Cancel);
                    break;
                case SpecialButton.AcceptDecline:
                    AddButton("Accept", MessageBoxResult.Yes);
                    AddButton("Decline", MessageBoxResult.No);
                    break;
                case SpecialButton.RestartNowOrLater:
                    AddButton("Restart now", MessageBoxResult.Yes);
                    AddButton("Later", MessageBoxResult.No);
                    break;
                default:
                    AddButton("Yes", MessageBoxResult.Yes);
                    AddButton("No", MessageBoxResult.No);
                    break;
            }
        }

        private MesageBoxEx(string message, string title, string checkText, MessageBoxImage image, Visibility checkBoxVisibility, int timeOut)
        {
            Title = title;
            Result = MessageBoxResult.None;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            _checkBox = new CheckBox { Content = checkText, Visibility = checkBoxVisibility, Margin = new Thickness(10, 0, 10, 5) };
            Buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5) };
            var panel = new StackPanel { MaxWidth = 500 };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10) });
            panel.Children.Add(_checkBox);
            panel.Children.Add(Buttons);
            Content = panel;
            if (timeOut > 0)
            {
                _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(timeOut) };
                _timer.Tick += (s, e) => Close();
                _timer.Start();
            }
            Closed += (s, e) => _timer?.Stop();
        }

        private StackPanel Buttons { get; }

        /// <summary>
        /// The button that closed the box; None when it closed otherwise (time-out, window close)
        /// </summary>
        public MessageBoxResult Result { get; set; }

        public bool IsChecked => _checkBox.IsChecked == true;

        /// <summary>
        /// Shows the box without blocking the caller
        /// </summary>
        public void ShowSpecialIcon()
        {
            Show();
            Activate();
        }

        private void AddButton(string text, MessageBoxResult result)
        {
            var button = new Button { Content = text, MinWidth = 75, Margin = new Thickness(5, 0, 0, 0) };
            button.Click += (s, e) =>
            {
                Result = result;
                Close();
            };
            Buttons.Children.Add(button);
        }

        private MessageBoxResult ShowModal(Window owner)
        {
            if (owner != null && owner.IsLoaded)
                Owner = owner;
            ShowDialog();
            return Result;
        }

        public static MessageBoxResult SpecialMessageBox(Window owner, string message, string title, MessageBoxImage image, SpecialButton buttons)
        {
            return new MesageBoxEx(message, title, image, buttons, Visibility.Collapsed, 0).ShowModal(owner);
        }

        public static MessageBoxResult ShowYesNo(Window owner, string message, string title, string checkText, out bool isChecked, MessageBoxImage image)
        {
            return Show(owner, message, title, checkText, out isChecked, image, MessageBoxButton.YesNo);
        }

        public static MessageBoxResult Show(Window owner, string message, string title, string checkText, out bool isChecked, MessageBoxImage image, MessageBoxButton buttons)
        {
            var box = new MesageBoxEx(message, title, checkText, image, Visibility.Visible, 0);
            switch (buttons)
            {
                case MessageBoxButton.OK:
                    box.AddButton("OK", MessageBoxResult.OK);
                    break;
                case MessageBoxButton.OKCancel:
                    box.AddButton("OK", MessageBoxResult.OK);
                    box.AddButton("Cancel", MessageBoxResult.Cancel);
                    break;
                case MessageBoxButton.YesNoCancel:
                    box.AddButton("Yes", MessageBoxResult.Yes);
                    box.AddButton("No", MessageBoxResult.No);
                    box.AddButton("Cancel", MessageBoxResult.Cancel);
                    break;
                default:
                    box.AddButton("Yes", MessageBoxResult.Yes);
                    box.AddButton("No", MessageBoxResult.No);
                    break;
            }
            var result = box.ShowModal(owner);
            isChecked = box.IsChecked;
            return result;
        }

        /// <summary>
        /// Asks, on the owner's UI thread, whether to leave the current group chat for the one the user is invited to
        /// </summary>
        public static MessageBoxResult ShowMessageInSTAThread(Window owner, AnotherGroupChatEventArgs e)
        {
            var message = string.Format("{0} invites you to another group chat. Leave the group chat \"{1}\"?", e.Inviter, e.CurrentChatName);
            if (owner == null)
                return SpecialMessageBox(null, message, string.Empty, MessageBoxImage.Question, SpecialButton.NewGroupChatInvitation);
            return owner.Dispatcher.Invoke(() => SpecialMessageBox(owner, message, string.Empty, MessageBoxImage.Question, SpecialButton.NewGroupChatInvitation));
        }
    }
}
