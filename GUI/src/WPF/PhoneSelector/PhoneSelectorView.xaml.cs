using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataStore;
using DataStore.Operations;
using GUI.Forms.PhoneSelector;
using GUI.WPF.Controls.PopupPhoneBox;
using Locale;

namespace GUI.WPF.PhoneSelector
{
    /// <summary>
    /// Lists the numbers of the contacts that take an SMS; the ones the user selects are handed to
    /// OnPhonesSelected when the dialog is confirmed.
    /// </summary>
    public partial class PhoneSelectorView
    {
        public PhoneSelectorView()
        {
            InitializeComponent();
            Title = Locale.Localization.GetString("Send SMS");
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var contacts = dataStore.Contacts.Include("Buddies.Buddy_Types").OrderBy(c => c.Display_Name).ToList();
                foreach (var contact in contacts)
                {
                    foreach (var buddy in contact.Buddies.Where(b => ContactListMethods.IsSMSAction(b.Buddy_Types.Id)))
                    {
                        UIPhonesList.Items.Add(new PhoneBox(contact.Display_Name, buddy.buddy1, contact.Id));
                    }
                }
            }
        }

        public event EventHandler<PhoneWindowEventArgs> OnPhonesSelected = delegate { };

        private void UISelectButton_Click(object sender, RoutedEventArgs e)
        {
            var selected = UIPhonesList.SelectedItems.OfType<PhoneBox>().ToList();
            OnPhonesSelected(this, new PhoneWindowEventArgs(selected));
            DialogResult = true;
        }
    }
}
