/*
 * Routes notifications by type. Calls become items in the main view model's call list. Messages go
 * to a single notification window created once in the static constructor. Position changes
 * reported by the window's view model are copied onto the window. Message display is passed
 * through WindowsInvoker when it reports that invoking is required.
 */
using System;
using System.ComponentModel;
using GUI.WPF.MessageNotification.ViewModel;
using NLog;


namespace GUI.Notifications
{
    public static class Notification
    {
        private static readonly Logger RLogger;

        private static MessageNotificationViewModel _messageNotificationViewModel;

        private static GUI.WPF.MessageNotification.View.MessageNotificationWindow _messageNotificationWindow;

        static Notification()
        {
            RLogger = LogManager.GetCurrentClassLogger();

            // Failures here are logged and swallowed, so the view model and window fields may
            // remain null afterwards.
            try
            {
                _messageNotificationViewModel = new MessageNotificationViewModel();
                _messageNotificationWindow = new GUI.WPF.MessageNotification.View.MessageNotificationWindow();
                _messageNotificationViewModel.PropertyChanged += OnViewModelPropertyChanged;

                _messageNotificationWindow.DataContext = _messageNotificationViewModel;
            }
            catch (Exception exception)
            {
                RLogger.Log(LogLevel.Error, exception);
            }
        }
        

        private static void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to either coordinate copies both Top and Left to the window.
            if (e.PropertyName == "TopLocation" || e.PropertyName == "LeftLocation")
            {
                _messageNotificationWindow.Top = _messageNotificationViewModel.TopLocation;
                _messageNotificationWindow.Left = _messageNotificationViewModel.LeftLocation;
            }
        }

        private static void ShowChatNotification(AbstractNotification notification)
        {
            var message = notification as MessageNotify;

            Invoke(() =>
                    {
                        _messageNotificationViewModel.AddMessage(message);

                        // The message is added to the view model either way; the window is shown
                        // only when it is hidden.
                        if (!_messageNotificationWindow.IsVisible)
                        {
                            _messageNotificationWindow.Show();
                        }
                    });
        }

        public static void Hide()
        {
            _messageNotificationWindow.Hide();
        }

        private static void ShowCallNotification(AbstractNotification notification)
        {
            var call = notification as Call;

            // Call notifications are added on the calling thread without going through Invoke.
            var callListItem = new WPF.ViewModel.IncomingOutgoingCalls.CallListItem(call);
            WPF.ViewModel.MainViewModel.Instance.CallListContent.AddCall(callListItem);
        }

        public static void Show(AbstractNotification notification)
        {
            // Types other than Call and Message are ignored.
            switch (notification.Type)
            {
                case NotificationType.Call:
                    ShowCallNotification(notification);
                    break;
                case NotificationType.Message:
                    ShowChatNotification(notification);
                    break;
            }
        }

        private static void Invoke(Action action)
        {
            // Runs the action through WindowsInvoker when it reports that invoking is required,
            // otherwise directly on the current thread.
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }

            action.Invoke();
        }
    }
}
