/*
 * Code-behind for the account choice window; it only loads the XAML layout, and
 * ChoiceAccountViewModel supplies the data and the OK command.
 */
#region



#endregion

namespace GUI.WPF.ChoiceAccount.View
{
    #region system

    using System.Windows;

    #endregion

    /// <summary>
    /// Окно выбора консультанта
    /// </summary>
    public partial class ChoiceAccount : Window
    {
        #region constructors and destructors

        public ChoiceAccount()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
