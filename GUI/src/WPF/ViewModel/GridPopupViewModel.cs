using DataStore;
using GUI.WPF.ViewModel;

namespace Komnicator.GridPopup
{
    /// <summary>
    /// The contact shown in the popup over the contact list, and whether the popup is open.
    /// </summary>
    public class GridPopupViewModel : ViewModelBase
    {
        private Contact _contact;
        private bool _isOpen;

        public Contact Contact
        {
            get { return _contact; }
            set { _contact = value; OnPropertyChanged("Contact"); }
        }

        public bool IsOpen
        {
            get { return _isOpen; }
            set { _isOpen = value; OnPropertyChanged("IsOpen"); }
        }
    }
}
