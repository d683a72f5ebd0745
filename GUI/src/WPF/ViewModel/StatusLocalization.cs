using Locale;

namespace GUI.WPF.ViewModel
{
    /// <summary>
    /// The names of the presence statuses in the current language, read again when it changes.
    /// </summary>
    public class StatusLocalization : ViewModelBase
    {
        private static StatusLocalization _instance;

        public static StatusLocalization Instance
        {
            get { return _instance ?? (_instance = new StatusLocalization()); }
        }

        public string Online => Localization.GetString("Online");

        public string Away => Localization.GetString("Away");

        public string DoNotDisturb => Localization.GetString("DoNotDisturb");

        public string Invisible => Localization.GetString("Invisible");

        public string Offline => Localization.GetString("Offline");

        public void UpdateText()
        {
            OnPropertyChanged("Online");
            OnPropertyChanged("Away");
            OnPropertyChanged("DoNotDisturb");
            OnPropertyChanged("Invisible");
            OnPropertyChanged("Offline");
        }
    }
}
