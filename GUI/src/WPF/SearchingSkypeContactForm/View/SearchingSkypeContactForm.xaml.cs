using System.Windows;

namespace GUI.WPF.SearchingSkypeContactForm.View
{
    /// <summary>
    /// Search window for a Skype contact; SkypeAuthorizeManager closes it with the result.
    /// </summary>
    public partial class SearchingSkypeContactForm : Window
    {
        public SearchingSkypeContactForm()
        {
            InitializeComponent();
        }
    }
}
