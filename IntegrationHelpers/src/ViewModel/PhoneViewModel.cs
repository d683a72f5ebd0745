/*
 * Wraps one Phone with the id of its contact, builds its display text from the phone's number and
 * name, and on being ticked pushes itself into the shared selector before raising IsChecked for
 * bound views.
 */
using System.ComponentModel;
using IntegrationHelpers.Interfaces;

namespace IntegrationHelpers.ViewModel
{
    public class PhoneViewModel : INotifyPropertyChanged
    {
        long _contactId;
        Phone _phone;
        bool _isChecked;
        IContactSelectorModel _contactSelector;

        public PhoneViewModel(Phone phone, long contactId, IContactSelectorModel contactSelector)
        {
            _phone = phone;
            _contactId = contactId;
            _contactSelector = contactSelector;
        }

        /// <summary>
        /// Read from the wrapped phone on every get, so a number "123" named "Home" shows as "123
        /// (Home)".
        /// </summary>
        public string Tittle
        {
            get
            {
                return string.Format("{0} ({1})",
                    _phone.PhoneNumber, _phone.PhoneName);
            }
        }

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                // Unticking only clears the local flag; the selector's SelectedPhone keeps
                // whatever it last held.
                if (_isChecked)
                    _contactSelector.SelectedPhone = this; 
                // Raised on every set, even when the value did not change.
                PropertyChangedHandler("IsChecked");
            }
        }

        public long ContactID
        {
            get
            {
                return _contactId;
            }
        }
        public string PhoneNumber
        {
            get
            {
                return _phone.PhoneNumber;
            }
        }

        #region Property Changed
        public event PropertyChangedEventHandler PropertyChanged;

        void PropertyChangedHandler(string property)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
