/*
 * Supplies a call-history view with three icons and a set of localized labels for binding. The
 * icons are converted from resources once in the constructor and never replaced. Every label
 * getter asks Localization for its string on each read, so no text is cached. After the language
 * changes, a caller runs UpdateText so that bound controls read the labels again.
 */
using System;
using System.Text;
using System.Windows.Media.Imaging;

using PelnoTro.UI;
using PelnoTro.Resources;
using CommunicationProviders.Interfaces;
using Locale;

using GUI.WPF.ViewModel;

namespace GUI.WPF.CallHistory.ViewModel
{
    public class CallHistoryViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Set only in the constructor; the property has no setter and raises no change notice.
        /// </summary>
        private BitmapImage _clockIcon;
        public BitmapImage ClockIcon
        {
            get { return _clockIcon; }
        }

        private BitmapImage _playImage;
        public BitmapImage PlayImage
        {
            get { return _playImage; }
        }

        private BitmapImage _volumeImage;
        public BitmapImage VolumeImage
        {
            get { return _volumeImage; }
        }

        #endregion //Properties

        #region Constructors

        /// <summary>
        /// Converts each resource once per instance; later reads of the image properties return
        /// these same objects.
        /// </summary>
        public CallHistoryViewModel()
        {
            _clockIcon = ImageConverter.Convert(ResourceMap.RTimeFilter);
            _playImage = ImageConverter.Convert(ResourceMap.RRightArrowNormal);
            _volumeImage = ImageConverter.Convert(ResourceMap.RVolumeRecords);
        }

        #endregion //Constructors

        #region Public methods

        /// <summary>
        /// Raises a change notice for every localized label property, each by its exact property
        /// name, so each binding re-reads its getter and shows the new language. A label property
        /// added below also needs its name listed here, or it keeps its old text.
        /// </summary>
        public void UpdateText()
        {
            OnPropertyChanged("Today");
            OnPropertyChanged("Week");
            OnPropertyChanged("Month");
            OnPropertyChanged("All");
            OnPropertyChanged("OrFrom");
            OnPropertyChanged("To");
            OnPropertyChanged("WaterMarkSearch");
            OnPropertyChanged("TabAll");
            OnPropertyChanged("TabIncoming");
            OnPropertyChanged("TabOutgoing");
            OnPropertyChanged("TabMissed");
        }

        #endregion //Public methods

        #region Localization

        public string Today
        {
            get
            {
                return Localization.GetString("Today");
            }
        }
        public string Week
        {
            get
            {
                return Localization.GetString("Week");
            }
        }
        public string Month
        {
            get
            {
                return Localization.GetString("Month");
            }
        }
        public string All
        {
            get
            {
                return Localization.GetString("All");
            }
        }
        public string OrFrom
        {
            get
            {
                return Localization.GetString("OrFrom");
            }
        }
        public string To
        {
            get
            {
                return Localization.GetString("To");
            }
        }

        // Tab names 
        public string TabAll
        {
            // The tab labels use resource keys that differ from their property names, so
            // UpdateText must pass the property name, not the key.
            get
            {
                return Localization.GetString("History_FilterStateAll");
            }
        }
        public string TabIncoming
        {
            get
            {
                return Localization.GetString("History_FilterStateIncoming");
            }
        }
        public string TabOutgoing
        {
            get
            {
                return Localization.GetString("History_FilterStateOutgoing");
            }
        }
        public string TabMissed
        {
            get
            {
                return Localization.GetString("History_FilterStateMissed");
            }
        }
        public string WaterMarkSearch
        {
            get
            {
                return Locale.Localization.GetString("SearchLabel");
            }
        }
        #endregion
    }
}
