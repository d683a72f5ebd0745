/*
 * Shows a dialog that asks for a group chat name and pre-fills it in gray with a default made of a
 * fixed label and the short date. The window is its own DataContext, so XAML binds to its
 * localized strings, GroupChatName and SetNameCommand. Focus clears the untouched default, and
 * losing focus with an empty name restores the default and raises PropertyChanged for
 * GroupChatName.
 */
namespace GUI.WPF.ChatGroup.View
{
    using Localization = Locale.Localization;
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    using NLog;

    using GUI.WPF.ChatGroup.Commands;

    using Locale;

    /// <summary>
    /// Interaction logic for EnterChatNameWindow.xaml
    /// </summary>
    public partial class EnterChatNameWindow : Window, INotifyPropertyChanged
    {
        const string RDiscussion = "Garrivan discussion";

        private string _defaultDiscussionName = null;
        /// <summary>
        /// This is static, so the date is taken once, when the type is first used; a window opened
        /// after midnight in the same run still shows the earlier date.
        /// </summary>
        static string CURRENT_DEFAULT_GCHAT_NAME = string.Format("{0} {1}", RDiscussion, DateTime.Now.Date.ToShortDateString());

        public event PropertyChangedEventHandler PropertyChanged;

        public EnterChatNameWindow()
        {
            InitializeComponent();
            this.Title = this.EnterName;

            _defaultDiscussionName = CURRENT_DEFAULT_GCHAT_NAME;
            NameChatTextBox.Text = _defaultDiscussionName;
            NameChatTextBox.Foreground = Brushes.Gray;

            // Bindings resolve against this window, and SetNameCommand is assigned after this
            // line.
            this.DataContext = this;
            this.SetNameCommand = new SetNameCommand(this);
        }

        public string GroupChatName
        {
            get
            {
                return _defaultDiscussionName;
            }
            set
            {
                _defaultDiscussionName = value;
            }
        }

        public string SetNameText
        {
            get
            {
                return Localization.GetString("SetNameText");
            }
        }

        public string Cancel
        {
            get
            {
                return Localization.GetString("Cancel");
            }
        }

        public string EnterName
        {
            get
            {
                return Localization.GetString("EnterName");
            }
        }
        private void NameChatTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            NameChatTextBox.Foreground = Brushes.Black;
            // Only the exact default text is cleared, so a name the user typed stays; the text
            // turns black either way.
            if (NameChatTextBox.Text == CURRENT_DEFAULT_GCHAT_NAME)
            {
                NameChatTextBox.Text = string.Empty;
            }
        }

        private void Cancel_ButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void NameChatTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // This tests the backing field, not the text box, so an empty edit counts only after
            // GroupChatName has been assigned that value.
            if(string.IsNullOrEmpty(_defaultDiscussionName))
            {
                _defaultDiscussionName = CURRENT_DEFAULT_GCHAT_NAME;
                // With no subscribers the event is null, so it is raised only when something is
                // listening.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("GroupChatName"));
                }
            }
        }

        public ICommand SetNameCommand { get; set; }
    }
}
