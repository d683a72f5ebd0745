/*
 * A bindable status message, with a tooltip and a text brush. Each setter stores its value and
 * raises PropertyChanged with its property name. ShowError and ShowSuccess set all three
 * properties and differ only in colour, red or green.
 */
using System.Windows.Media;
using GUI.WPF.ViewModel;

namespace GUI.WPF.SocialMedia
{
    public class VisualMessanger : ViewModelBase
    {
        string _message;

        private string _messageToolTip;

        /// <summary>
        /// Message to be shown
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                // The setter raises PropertyChanged on every assignment, even when the value is
                // unchanged.
                _message = value;
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Message tooltip
        /// </summary>
        public string MessageToolTip
        {
            get { return _messageToolTip; }
            set
            {
                _messageToolTip = value;
                OnPropertyChanged("MessageToolTip");
            }
        }


        private Brush _messageForegorund;

        /// <summary>
        /// Message foreground
        /// </summary>
        public Brush MessageForeground
        {
            get { return _messageForegorund; }
            set
            {
                _messageForegorund = value;
                OnPropertyChanged("MessageForeground");
            }
        }


        /// <summary>
        /// Set error message
        /// </summary>
        /// <param name="toolTip">tooltip visual message</param>
        public void ShowError(string message, string toolTip)
        {
            // Clearing first makes bound views get two Message notifications, first empty and then
            // the new text. They get both even when the same message is shown twice.
            Message = string.Empty;
            Message = message;
            MessageToolTip = toolTip;
            // The brush is set last, after the text and tooltip already hold the error.
            MessageForeground = Brushes.Red;
        }

        /// <summary>
        /// Set success message
        /// </summary>
        /// <param name="toolTip">tooltip visual message</param>
        public void ShowSuccess(string message, string toolTip)
        {
            Message = string.Empty;
            Message = message;
            MessageToolTip = toolTip;
            // Green marks success, as against the red that ShowError uses.
            MessageForeground = Brushes.Green;
        }
    }
}
