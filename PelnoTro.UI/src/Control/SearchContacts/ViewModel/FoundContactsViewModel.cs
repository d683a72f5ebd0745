using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using PelnoTro.UI.Control.SearchContacts.Data;
using PelnoTro.UI.Control.SearchContacts.EventArgs;
using PelnoTro.UI.Control.SearchContacts.Model;

namespace PelnoTro.UI.Control.SearchContacts.ViewModel
{
    public class FoundContactsViewModel : ViewModelBase
    {
        private readonly ContactItems _items;
        private bool _enable;
        private bool _startAnimation;
        private Visibility _visibility;
        private ObservableCollection<ContactViewModel> _pItemsSource;
        private ContactViewModel _pSelectedItem;

        public FoundContactsViewModel(ContactItems items)
        {
            _enable = true;
            _visibility = Visibility.Collapsed;
            _items = items;
            _items.ItemsAdd += ItemsAdd;
            _items.ItemsClear += ItemsClear;
            Items = new ObservableCollection<ContactViewModel>();
        }

        private void ItemsClear(object sender, System.EventArgs eventArgs)
        {
            Invoke(() => Items.Clear());
        }

        private void ItemsAdd(object sender, ContactItemsArgs e)
        {
            foreach (var item in e.Items.ToList())
                Invoke(() => Items.Add(new ContactViewModel(item)));
        }
        
        public bool StartAnimation
        {
            get
            {
                return _startAnimation;
            }
            set
            {
                _startAnimation = value;
                OnPropertyChanged("StartAnimation");
            }
        }

        public Visibility AnimationVisibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                OnPropertyChanged("AnimationVisibility");
            }
        }

        public ObservableCollection<ContactViewModel> Items
        {
            get { return _pItemsSource; }
            private set { _pItemsSource = value; }
        }

        public ContactViewModel SelectedItem
        {
            get { return _pSelectedItem; }
            set
            {
                _pSelectedItem = value;
            }
        }
        
        public bool IsEnable
        {
            get { return _enable; }
            set
            {
                _enable = value;
                OnPropertyChanged("IsEnable");
            }
        }

        protected override void OnDispose()
        {
            _items.ItemsAdd -= ItemsAdd;
            _items.ItemsClear -= ItemsClear;
            Items.Clear();
        }
    }
}
