using System.ComponentModel;
using System.Windows;
using PelnoTro.SocialMedia.Infrastructure;
using PelnoTro.SocialMedia.Twitter;

namespace GUI.WPF.SocialMedia
{
    /// <summary>
    /// The social timeline window: the Twitter account's posts with their commands, and the LinkedIn accounts'
    /// posts (taken from the start, as the accounts' connectors are added). Closing only hides it,
    /// unless the program is shutting down (NeedClose).
    /// </summary>
    public partial class SocialTimeLine : Window
    {
        private TwitterContainer _twitter;
        private readonly LinkedInContainer _linkedIn = new LinkedInContainer(SocialManagerFactory.GetManager("linkedin"));

        public SocialTimeLine()
        {
            InitializeComponent();
            UpdateText();
            UILinkedInTimeLineControl.Items = _linkedIn.Items;
            IsVisibleChanged += (s, e) =>
            {
                if (IsVisible && _twitter == null)
                {
                    _twitter = new TwitterContainer(TwitterManager.Instance);
                    UITimeLineControl.Items = _twitter.Items;
                }
            };
        }

        public bool NeedClose { get; set; }

        public void UpdateText()
        {
            Title = TimeLineLocalozation.Instance.Title;
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            TwitterManager.Instance.RefreshTimeline();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!NeedClose)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }

    public enum DatePickerState
    {
        Closed,
        Opened
    }
}
