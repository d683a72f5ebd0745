/*
 * Code-behind for the social media account form; it only builds the authorize button declared in
 * XAML.
 */
using System.Windows.Controls;

namespace GUI.WPF.Settings.View.Controls
{
    /// <summary>
    /// Interaction logic for SocialMediaAccountEditView.xaml
    /// </summary>
    public partial class SocialMediaAccountEditView : UserControl
    {
        public SocialMediaAccountEditView()
        {
            InitializeComponent();
        }
    }
}
