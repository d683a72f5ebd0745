using System.Windows.Media.Imaging;
using PelnoTro.UI.Control.SearchContacts.Model;
using ElleLia.Common;

namespace PelnoTro.UI.Control.SearchContacts.ViewModel
{
    public class ContactViewModel : ViewModelBase
    {
        public ContactViewModel(IContactItem item)
        {
            _item = item;
        }

        #region External Members

        public BitmapImage Avatar
        {
            get { return _item.Avatar != null ? ImageConverter.Convert(_item.Avatar) : ImageConverter.EmptyAvatar; }
        }

        public string DisplayName
        {
            get { return _item.DisplayName; }
        }

        public string Location
        {
            get { return _item.Location; }
        }

        public IContactItem Contact
        {
            get { return _item; }
        }

        #endregion

        #region Private Members

        private readonly IContactItem _item;

        #endregion
    }
}
