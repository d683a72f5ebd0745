/*
 * View model with one bindable visibility for the participant preview border; it starts collapsed
 * and notifies through ViewModelBase on each set.
 */
namespace GUI.WPF.ChatGroup.ViewModel
{
    using System.Windows;
    using GUI.WPF.ViewModel;

    public class PreviewParticipantsViewModel : ViewModelBase
    {
        private Visibility _previewVisibility;

        public Visibility PreviewBorderVisibility
        {
            get { return _previewVisibility; }
            set
            {
                _previewVisibility = value;
                OnPropertyChanged("PreviewBorderVisibility");
            }
        }

        public PreviewParticipantsViewModel()
            : base()
        {
            // Assigns the field directly, so construction raises no property change.
            _previewVisibility = Visibility.Collapsed;
        }
    }
}
