/*
 * Supplies the display strings and clock icon for the social media timeline view as bindable
 * properties on one lazily created instance. Most getters look up a key in Localization on every
 * read. After the UI language changes, a caller invokes UpdateText, which raises PropertyChanged
 * for each text property so bound controls fetch the new values. The names passed there must match
 * the property names exactly, because bindings are matched by name. A text property added without
 * a matching entry will not refresh on a language change.
 */
using System.Windows.Media.Imaging;
using GUI.WPF.ViewModel;
using PelnoTro.UI;
using PelnoTro.Resources;
using Locale;

namespace GUI.WPF.SocialMedia
{
    public class TimeLineLocalozation : ViewModelBase
    {
        #region Singleton

        /// <summary>
        /// Created on first access to Instance and then reused.
        /// </summary>
        private static TimeLineLocalozation _instance;

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static TimeLineLocalozation Instance
        {
            // ?? returns the stored instance, or creates and stores one on the first call, so
            // every binding shares the same object and one UpdateText call refreshes all of them.
            get { return _instance ?? (_instance = new TimeLineLocalozation()); }
        }

        #endregion

       
        /// <summary>
        /// Update all strings in socialmedia tab
        /// </summary>
        public void UpdateText()
        {
            // Each string here must equal a property name below. ClockIcon is not listed because
            // its value does not depend on the language.
            OnPropertyChanged("Title");
            OnPropertyChanged("ByDate");
            OnPropertyChanged("Search");
            OnPropertyChanged("ExtendedFilter");
            OnPropertyChanged("ScheduledPostsTitle");
            OnPropertyChanged("ScheduledPostsToolTip");
            OnPropertyChanged("FilterName");
            OnPropertyChanged("LoadSavedFilter");
            OnPropertyChanged("Including");
            OnPropertyChanged("Excluding");
            OnPropertyChanged("Apply");
            OnPropertyChanged("ClearFilter");
            OnPropertyChanged("Cancel");
            OnPropertyChanged("Filtered");
            OnPropertyChanged("SetFilterToolTip");
            OnPropertyChanged("PostMessageToolTip");
            OnPropertyChanged("RefreshTimeLineToolTip");
            OnPropertyChanged("New");
            OnPropertyChanged("Today");
            OnPropertyChanged("Week");
            OnPropertyChanged("Month");
            OnPropertyChanged("All");
            OnPropertyChanged("OrFrom");
            OnPropertyChanged("To");
        }

        #region Properties

        /// <summary>
        ///  "Socialmedia"
        /// </summary>
        public string Title
        {
            // Several properties read a resource key that differs from their own name: this one
            // reads TimelineTitle, LoadSavedFilter reads ApplySavedFilter, and PostMessageToolTip
            // reads PostMessage.
            get
            {
                return Localization.GetString("TimelineTitle");
            }
        }

        /// <summary>
        /// "By date:"
        /// </summary>
        public string ByDate
        {
            get
            {
                // This is a fixed literal, not a Localization lookup, so it reads the same in
                // every language, and its notification in UpdateText re-reads the same text.
                return "By date";
            }
        }

        /// <summary>
        /// "Search:"
        /// </summary>
        public string Search
        {
            get
            {
                return Localization.GetString("Search");
            }
        }

        /// <summary>
        /// "Extended filter:"
        /// </summary>
        public string ExtendedFilter
        {
            get
            {
                return Localization.GetString("ExtendedFilter");
            }
        }

        public string ScheduledPostsTitle
        {
            get
            {
                // Reads key ScheduledPostsButton. No lookup result is cached, so each binding read
                // calls Localization again.
                return Localization.GetString("ScheduledPostsButton");
            }
        }

        public string ScheduledPostsToolTip
        {
            get
            {
                return Localization.GetString("ScheduledPostsToolTip");
            }
        }

        /// <summary>
        /// "Filter name:"
        /// </summary>
        public string FilterName
        {
            get
            {
                return Localization.GetString("PostFilterName");
            }
        }

        /// <summary>
        /// "Load saved filter"
        /// </summary>
        public string LoadSavedFilter
        {
            get
            {
                // The key ApplySavedFilter differs from the property name; UpdateText must still
                // notify LoadSavedFilter, not the key.
                return Localization.GetString("ApplySavedFilter");
            }
        }

        /// <summary>
        /// "Including"
        /// </summary>
        public string Including
        {
            get
            {
                return Localization.GetString("Including");
            }
        }

        /// <summary>
        /// "Excluding"
        /// </summary>
        public string Excluding
        {
            get
            {
                return Localization.GetString("Excluding");
            }
        }

        /// <summary>
        /// "Apply"
        /// </summary>
        public string Apply
        {
            get
            {
                return Localization.GetString("Apply");
            }
        }

        /// <summary>
        /// "Clear filter"
        /// </summary>
        public string ClearFilter
        {
            get
            {
                return Localization.GetString("ClearFilter");
            }
        }

        /// <summary>
        /// "Cancel"
        /// </summary>
        public string Cancel
        {
            get
            {
                return Localization.GetString("Cancel");
            }
        }

        /// <summary>
        /// "Filtered"
        /// </summary>
        public string Filtered
        {
            get
            {
                return Localization.GetString("Filtered");
            }
        }

        /// <summary>
        /// "Open filter panel"
        /// </summary>
        public string SetFilterToolTip
        {
            get
            {
                return Localization.GetString("SetFilterToolTip");
            }
        }

        /// <summary>
        /// "Compose Message"
        /// </summary>
        public string PostMessageToolTip
        {
            get
            {
                // Reads key PostMessage, while the binding and UpdateText use the name
                // PostMessageToolTip.
                return Localization.GetString("PostMessage");
            }
        }

        /// <summary>
        /// "Refresh timeline"
        /// </summary>
        public string RefreshTimeLineToolTip
        {
            get
            {
                return Localization.GetString("RefreshTimeline");
            }
        }

        /// <summary>
        /// "New"
        /// </summary>
        public string New
        {
            get { return Localization.GetString("New"); }
        }

        /// <summary>
        /// icon of clock 
        /// </summary>
        public BitmapImage ClockIcon
        {
            get
            {
                // ImageConverter builds the image from the ResourceMap entry on each read.
                // UpdateText does not raise a notification for this property.
                return ImageConverter.Convert(ResourceMap.RTimeFilter);
            }
        }
        /// <summary>
        /// "Today"
        /// </summary>
        public string Today
        {
            get { return Localization.GetString("Today"); }
        }
        /// <summary>
        /// "Week"
        /// </summary>
        public string Week
        {
            get { return Localization.GetString("Week"); }
        }
        /// <summary>
        /// "Month"
        /// </summary>
        public string Month
        {
            get { return Localization.GetString("Month"); }
        }
        /// <summary>
        /// "All"
        /// </summary>
        public string All
        {
            get { return Localization.GetString("All"); }
        }

        /// <summary>
        /// "From"
        /// </summary>
        public string OrFrom
        {
            get
            {
                // Reads key OrFrom, whose name matches the property, so the same string works for
                // both the lookup and the UpdateText notification.
                return Localization.GetString("OrFrom");
            }
        }

        /// <summary>
        /// "To"
        /// </summary>
        public string To
        {
            get
            {
                // Last entry notified by UpdateText; a new text property placed after it needs its
                // own line there too.
                return Localization.GetString("To");
            }
        }

        #endregion
    }
}
