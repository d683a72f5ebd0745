using System.Windows;
using System.Windows.Input;

namespace GUI.WPF.Controls.CallLineItem.ViewModel
{
    /// <summary>An item of a call line's menu; its command shows or hides it.</summary>
    public class LineMenuItemViewModel : GUI.WPF.ViewModel.ViewModelBase
    {
        private Visibility _visibility;

        public LineMenuItemViewModel(string header)
        {
            Header = header;
        }

        public string Header { get; private set; }

        public ICommand Command { get; set; }

        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                OnPropertyChanged("Visibility");
            }
        }
    }
}
