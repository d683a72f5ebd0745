using System;
using System.Windows;
using GUI.WPF.ContactDetails.Args;
using GUI.WPF.ContactDetails.ViewModel;

namespace GUI.WPF.ContactDetails.View
{
    /// <summary>
    /// The contact details window; it closes when its view model asks for it.
    /// </summary>
    public partial class ContactDetailsWindow : Window
    {
        public ContactDetailsWindow()
        {
            ContactId = -1;
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                var viewModel = e.NewValue as ContactDetailsViewModel;
                if (viewModel != null)
                {
                    viewModel.CloseRequest += ViewModelCloseRequest;
                }
            };
        }

        public Guid WindowGuid { get; set; }

        public long ContactId { get; set; }

        private void ViewModelCloseRequest(object sender, CloseContactDetailsRequest e)
        {
            if (e.Id == WindowGuid)
            {
                Close();
            }
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
