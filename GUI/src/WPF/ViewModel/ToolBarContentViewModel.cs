/*
 * Holds toolbar state for binding: three visibility flags, each collapsed at construction and
 * raising PropertyChanged on every set, and three tooltips read from Locale.Localization on every
 * get. UpdateText re-raises the tooltip names so that bound text is looked up again, and
 * MainViewModel.UpdateText calls it.
 */
using System.Windows;

namespace GUI.WPF.ViewModel
{
    public class ToolBarContentViewModel : ViewModelBase
    {
        #region Fields


        /// <summary>
        /// Collapsed hides the element and also frees its layout space, unlike Hidden.
        /// </summary>
        private Visibility _chatVisibility;
        private Visibility _multiGroupChatVisibility;

        #endregion
        #region Properties

        public Visibility ChatVisibility
        {
            get
            {
                return _chatVisibility;
            }
            // No equality check, so assigning the current value still raises a notification.
            set
            {
                _chatVisibility = value;
                OnPropertyChanged("ChatVisibility");
            }
        }

        public Visibility MultiGroupChatVisibility
        {
            get
            {
                return _multiGroupChatVisibility;
            }
            set
            {
                _multiGroupChatVisibility = value;
                OnPropertyChanged("MultiGroupChatVisibility");
            }
        }

        private Visibility _skypeAuthorizeVisibility;
        public Visibility SkypeAuthorizeVisibility
        {
            get
            {
                return _skypeAuthorizeVisibility;
            }
            set
            {
                _skypeAuthorizeVisibility = value;
                OnPropertyChanged("SkypeAuthorizeVisibility");
            }
        }

        public string LogTooltip
        {
            get
            {
                return Locale.Localization.GetString("Komnicator.Label.OpenLogs");
            }
        }

        public string SkypeAuthTooltip
        {
            get
            {
                return Locale.Localization.GetString("WPF.Skype.SmallTalk.Label.Content.EditAuthorzation.Tooltip");
            }
        }

        public string ChatTooltip
        {
            get
            {
                return Locale.Localization.GetString("Smalltalk_Label_ContentChat");
            }
        }
        #endregion
    


        /// <summary>
        /// The names must match the tooltip properties exactly. The visibility flags are not raised
        /// because their values do not come from Localization.
        /// </summary>
        public void UpdateText()
        {
            OnPropertyChanged("LogTooltip");
            OnPropertyChanged("SkypeAuthTooltip");
            OnPropertyChanged("ChatTooltip");
           
        }

        /// <summary>
        /// Starts with all three toolbar items collapsed; they appear only when a setter assigns
        /// another value.
        /// </summary>
        public ToolBarContentViewModel()
        {
            _chatVisibility = Visibility.Collapsed ;
            _multiGroupChatVisibility = Visibility.Collapsed;
            _skypeAuthorizeVisibility = Visibility.Collapsed;
        }
    }
}
