/*
 * Holds one menu entry: a header text fixed at construction, a settable command, and an icon
 * chosen from the protocol type.
 */
using System.Windows.Controls;
using System.Windows.Input;
using PelnoTro.UI.Control;
using GUI.WPF.ViewModel;
using ElleLia.Enums;

namespace GUI.WPF.Chat.ViewModel
{
    public class PhoneItemViewModel: ViewModelBase
    {
        public PhoneItemViewModel(string phone, BuddyType type)
        {
            _type = type;
            Header = phone;
        }

        #region Public Properties
        public ICommand Command { get; set; }

        public string Header { get; private set; }

        /// <summary>
        /// The icon is looked up again on every read rather than cached.
        /// </summary>
        public Image Icon { get { return PhoneItemIcon.ImageIcon(_type); } }
        #endregion

        #region Private Fields
        private BuddyType _type;
        #endregion
    }
}
