/*
 * Modal dialog that asks for the number a call is transferred to. Selection changes in the combo
 * box are cached in a field and toggle the transfer button. When the window loads, the first entry
 * is selected. The buttons set DialogResult, and after a true result the caller reads the choice
 * through GetSelectedContactItem.
 */
using Localization = Locale.Localization;
using System.Windows;
using System.Windows.Controls;
using Locale;

namespace GUI.WPF.Transfers
{
    /// <summary>
    /// Логика взаимодействия для CallTransferForm.xaml
    /// </summary>
    public partial class CallTransferForm
    {
       #region Fields

        /// <summary>
        /// Last item picked in the combo box; it stays null until a selection event delivers a
        /// TransferedContactItem.
        /// </summary>
        private TransferedContactItem _selectedContactItem;

        #endregion


        #region Constructor

        public CallTransferForm(string resolvedCallName)
        {
            _selectedContactItem = null;
            InitializeComponent();
            // The localized label is a format string whose placeholder receives the resolved
            // caller name; the phone-number prompt is then appended after a space.
            var resolvedName = string.Format(Localization.GetString("TransferFormTransferLabel"), resolvedCallName);
            UITransferTextBlock.Text = string.Format("{0} {1}",
                                                   resolvedName,
                                                   Localization.GetString("TransferFormPhoneNamber"));
            UITransferButton.Content = Localization.GetString("TransferFormTransferBt");
            UICancelButton.Content = Localization.GetString("TransferFormCancelBt");
            Title = Localization.GetString("TransferFormTransferTitle");
        }

        #endregion


       #region Private properties

        /// <summary>
        /// Презентер
        /// </summary>
       private TransferFormPresenter Presenter
       {
           get { return DataContext as TransferFormPresenter;}
       }

        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting index 0 raises SelectionChanged, which caches the first item and enables
            // the transfer button.
            UIPhonesNumbersComboBox.SelectedIndex = 0;
        }

        #region Public methods

        /// <summary>
        /// Возвращает выбранный объект(телефонный номер) с которым будет совершаться перевод
        /// </summary>
        /// <returns></returns>
        public TransferedContactItem GetSelectedContactItem()
        {
            // Checks the live index because the cached field is not cleared when the selection is
            // removed.
            if (UIPhonesNumbersComboBox.SelectedIndex < 0)
            {
                return null;
            }
            return _selectedContactItem;
        }

        #endregion

        private void UIPhonesNumbersComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UITransferButton.IsEnabled = (UIPhonesNumbersComboBox.SelectedIndex > -1);
            if (e.AddedItems.Count < 1)
            {
                return;
            }
            _selectedContactItem = e.AddedItems[0] as TransferedContactItem;
        }

        private void UITransferButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void UICancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
