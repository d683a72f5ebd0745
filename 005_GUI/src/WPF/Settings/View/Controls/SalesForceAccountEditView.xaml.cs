/*
 * Code-behind for the Salesforce account edit form; it only builds the controls declared in its
 * XAML.
 */
using System.Windows.Controls;

namespace GUI.WPF.Settings.View.Controls
{
    /// <summary>
    /// Interaction logic for SalesForceAccountEditView.xaml
    /// </summary>
    public partial class SalesForceAccountEditView : UserControl
    {
        public SalesForceAccountEditView()
        {
            InitializeComponent();
        }
    }
}
