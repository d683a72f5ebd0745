using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using GUI.WPF.ViewModel;

namespace GUI.WPF.Controls.MainMenu
{
    /// <summary>
    /// One entry of the main menu: its text is read again from the localisation when the language changes.
    /// </summary>
    public class KomnicatorMenuItem : ViewModelBase
    {
        private readonly Func<string> _text;
        private ICommand _command;
        private bool _isSeparator;

        public KomnicatorMenuItem()
            : this(() => String.Empty)
        {
        }

        public KomnicatorMenuItem(Func<string> text, BitmapImage icon = null)
        {
            _text = text;
            Items = new ObservableCollection<KomnicatorMenuItem>();
            Icon = new Image { Source = icon, Width = 16, Height = 16 };
        }

        public string Text
        {
            get { return _text(); }
        }

        public Image Icon { get; private set; }

        public ICommand Commnad
        {
            get { return _command; }
            set
            {
                _command = value;
                OnPropertyChanged("Commnad");
            }
        }

        public bool IsSeparator
        {
            get { return _isSeparator; }
            set
            {
                _isSeparator = value;
                OnPropertyChanged("IsSeparator");
            }
        }

        public ObservableCollection<KomnicatorMenuItem> Items { get; private set; }

        public void UpdateText()
        {
            OnPropertyChanged("Text");
            foreach (var item in Items)
            {
                item.UpdateText();
            }
        }
    }
}
