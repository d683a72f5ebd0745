/*
 * Collects the phone numbers the user ticked, reading each ticked CheckBox's Tag as a
 * ContactPhone, and closes the dialog with a confirm or cancel result.
 */
using GUI.Forms.PhoneSelector;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace GUI.WPF.PhoneSelector
{
    public partial class SelectPhoneNumberWindow : Window
    {
        /// <summary>
        /// Returns a new collection on every call, in the panel's child order; children without a
        /// ContactPhone tag are skipped.
        /// </summary>
        public ObservableCollection<ContactPhone> GetPhones()
        {
            ObservableCollection<ContactPhone> reval = new ObservableCollection<ContactPhone>();

            foreach (var cb in _gbPhoneNumbers.Children)
            {
                if (cb == null) continue;
                // An indeterminate (null) IsChecked counts as unticked.
                if (!(cb as CheckBox).IsChecked.GetValueOrDefault()) continue;
                 ContactPhone cp = (cb as CheckBox).Tag as ContactPhone;
                if (cp == null)
                    continue;
                reval.Add(cp);
            }
            return reval;
        }
        private void btSelect_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, which then returns this
            // value.
            DialogResult = true;
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
