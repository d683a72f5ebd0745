/*
 * Static entry points that open the WPF contact details window. Each call pairs a new window with
 * a new view model through one shared fresh Guid, and binds the view model as the DataContext. The
 * variants differ in the category set, any buddy added in advance, whether the view model must
 * report successful creation before showing, and modeless versus modal display. Editing reuses an
 * open window for the same contact instead of creating another.
 */
using System;
using System.Linq;
using System.Windows;
using GUI.WPF.Chat;
using GUI.WPF.ContactDetails.View;
using GUI.WPF.ContactDetails.ViewModel;
using DataStore.Operations;
using ElleLia.Enums;

namespace GUI.WPF.ContactDetails
{
    public class ContactDetailsForm
    {
        public static void AddNewContact()
        {
            // The same Guid goes to both the window and its view model to link the pair.
            var windowGuid = Guid.NewGuid();
            var window = new ContactDetailsWindow();
            window.WindowGuid = windowGuid;
            var contactDetailsViewModel = new ContactDetailsViewModel();
            contactDetailsViewModel.WindowGuid = windowGuid;
            window.DataContext = contactDetailsViewModel;
            window.Show();
        }

        public static void AddNewContactToCategory(long categoryId)
        {
            var windowGuid = Guid.NewGuid();
            var window = new ContactDetailsWindow();
            window.WindowGuid = windowGuid;
            var contactDetailsViewModel = new ContactDetailsViewModel();
            contactDetailsViewModel.WindowGuid = windowGuid;
            contactDetailsViewModel.SetCategory(categoryId);
            window.DataContext = contactDetailsViewModel;
            window.Show();
        }

        /// <summary>
        /// The default -1 is passed on to SetCategory unchanged.
        /// </summary>
        public static void AddNewContactWithBuddy(string buddyName, BuddyType buddyType, long categoryId = -1)
        {
            var windowGuid = Guid.NewGuid();
            var window = new ContactDetailsWindow();
            window.WindowGuid = windowGuid;
            var contactDetailsViewModel = new ContactDetailsViewModel();
            contactDetailsViewModel.WindowGuid = windowGuid;
            contactDetailsViewModel.SetCategory(categoryId);
            contactDetailsViewModel.AddBody(buddyName, buddyType);
            window.DataContext = contactDetailsViewModel;
            // If the view model reports failure after adding the buddy, the window is built but
            // never shown.
            if (contactDetailsViewModel.FormCreatedSuccessfully)
                window.Show();
        }

        public static void AddUnknownContactWithBuddyFromChat(string buddyName, BuddyType buddyType, long categoryId = -1)
        {
            var windowGuid = Guid.NewGuid();

            // For Lync buddies, the category named "unknown" (matched case-insensitively)
            // overrides the categoryId passed in. If no such category exists, the argument is
            // kept.
            if (buddyType == BuddyType.Lync)
            {
                var category = ContactListMethods.Instance.GetCategoryByName("unknown", StringComparison.CurrentCultureIgnoreCase);
                if (category != null)
                    categoryId = category.Id;
            }

            var window = new ContactDetailsWindow();
            window.WindowGuid = windowGuid;
            var contactDetailsViewModel = new ContactDetailsViewModel();
            contactDetailsViewModel.WindowGuid = windowGuid;
            contactDetailsViewModel.SetCategory(categoryId);
            contactDetailsViewModel.AddBody(buddyName, buddyType);
            contactDetailsViewModel.UpdateDefaultActions();
            window.DataContext = contactDetailsViewModel;
            if (contactDetailsViewModel.FormCreatedSuccessfully)
            {
                // ShowDialog blocks until the window closes, so the chat update runs only after
                // the user has finished with the contact.
                window.ShowDialog();
                ChatController.Instance.Update();
            }
        }


        public static void EditContact(long contactId)
        {
            // If there is an open window with the specified contact Id,
            // just activate it so as to avoid multiple windows for the same contact to be crated.
            var window = Application.Current.Windows
                .OfType<ContactDetailsWindow>()
                .Where(w => (w.ContactId == contactId))
                .FirstOrDefault();

            if (window != null)
            {
                // Restoring to Normal first brings a minimized window back before it is activated.
                window.WindowState = System.Windows.WindowState.Normal;
                window.Activate();
            }
            else
            {
                var windowGuid = Guid.NewGuid();
                var m = new ContactDetailsWindow();
                m.WindowGuid = windowGuid;
                // Setting ContactId lets later EditContact calls find and reuse this window.
                m.ContactId = contactId;
                var contactDetailsViewModel = new ContactDetailsViewModel(contactId);
                contactDetailsViewModel.WindowGuid = windowGuid;
                m.DataContext = contactDetailsViewModel;
                m.Show();
            }
        }     
    }
}
