using System.Collections.ObjectModel;
using System.Windows;
using GUI.Notifications;
using GUI.WPF.ViewModel;

namespace GUI.WPF.MessageNotification.ViewModel
{
    /// <summary>
    /// The incoming messages shown in the notification window, which sits in the bottom right corner
    /// of the work area and grows upwards with each message.
    /// </summary>
    public class MessageNotificationViewModel : ViewModelBase
    {
        public const double RWidth = 300;
        public const double RMessageHeight = 60;
        private const int RMaxMessages = 5;

        private double _topLocation;
        private double _leftLocation;

        public MessageNotificationViewModel()
        {
            Messages = new ObservableCollection<MessageNotify>();
        }

        public ObservableCollection<MessageNotify> Messages { get; private set; }

        public double TopLocation
        {
            get { return _topLocation; }
            private set
            {
                _topLocation = value;
                OnPropertyChanged("TopLocation");
            }
        }

        public double LeftLocation
        {
            get { return _leftLocation; }
            private set
            {
                _leftLocation = value;
                OnPropertyChanged("LeftLocation");
            }
        }

        public void AddMessage(MessageNotify message)
        {
            if (message == null)
            {
                return;
            }
            Messages.Add(message);
            while (Messages.Count > RMaxMessages)
            {
                Messages.RemoveAt(0);
            }
            var workArea = SystemParameters.WorkArea;
            LeftLocation = workArea.Right - RWidth;
            TopLocation = workArea.Bottom - RMessageHeight * Messages.Count;
        }
    }
}
