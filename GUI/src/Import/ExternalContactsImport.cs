/*
 * Adds import records to the store as new contacts or uses them to update existing ones. A
 * record's XMPP value is the lookup key for an existing contact. ImportExternalContacts works
 * inside one store context. For each match it asks the user whether to replace, unless an earlier
 * answer was set to apply to all. Every outcome is counted as added, updated or ignored. Changes
 * are saved once at the end, after which store events are raised for the added and updated lists
 * and then OnExternalContactsImportCompleted. The prompt is marshalled to the owner form's thread,
 * and its "same for all" checkbox sets state that lasts for the rest of the call.
 */
namespace GUI.Import
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using global::Tools.Base.GUI;

    using DataStore;
    using DataStore.Operations;

    using Locale;

    using ElleLia.Abstract;
    using ElleLia.Common;
    using ElleLia.Enums;

    public partial class ExternalContactsImport
    {
        #region Private Fields

        /// <summary>
        /// Owner of the replace prompts and the control used to reach the UI thread.
        /// </summary>
        private readonly Form _contactList;
        private readonly ContactListMethods _storage;

        /// <summary>
        /// Set from the prompt's checkbox; while true, the last answer in _isNeedToReplace is
        /// reused without asking again.
        /// </summary>
        private bool _useSameActionForAll;
        private bool _isNeedToReplace;

        #endregion // Private Fields

        #region Events



        public delegate void ImportCompletedEventHandler(object sender, ImportCompletedArgs args);

        public event ImportCompletedEventHandler OnExternalContactsImportCompleted;

        #endregion

        #region Constructors

        public ExternalContactsImport(Form contactList)
        {
            _storage = ContactListMethods.Instance;
            _contactList = contactList;
        }

        #endregion // Constructors

        /// <summary>Asks the is need to replace.</summary>
        /// <param name="email"> The email.</param>
        /// <param name="contactDisplayName"> The contact display name of existing contact.</param>
        /// <returns> The is need to replace.</returns>
        private bool AskIsNeedToReplace(string email, string contactDisplayName)
        {
            // Format arguments are the email, a line break, and the existing contact's display
            // name.
            string msg = string.Format(Localization.GetString("AskReplaceIfExistsTextBoxField"), email, Environment.NewLine, contactDisplayName);

            return ShowMessageInGuiContext(
                _contactList,
                msg,
                Localization.GetString("ReplaceIfExistsTitle"),
                Localization.GetString("Face2Face.CaptionReplace"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Looks the contact up again by trimmed email and updates it; a null result is counted as
        /// ignored by the caller.
        /// </summary>
        private Contact UpdateContact(ObvoRiaEntities dataStore, string email, ContactImportInformation info)
        {
            Contact contactWithEmailForImport = _storage.GetContactWithEmailForImport(dataStore, email.Trim(), false);

            Contact contact = _storage.UpdateContact(dataStore, contactWithEmailForImport, info);
            return contact;
        }

        private Contact AddContactFromImport(ObvoRiaEntities dataStore, ContactImportInformation info, string categoryName)
        {
            Contact contact = _storage.AddContact(dataStore, info, categoryName, false);
            return contact;
        }

        public void ImportExternalContacts(IEnumerable<ContactImportInformation> fromTable, string categoryName)
        {
            // Both answers are reset so an earlier import's "same for all" choice does not carry
            // over.
            _useSameActionForAll = false;
            _isNeedToReplace = false;
            var toLimitReached = false;
            var addedContacts = new List<Contact>();
            var updatedContacts = new List<Contact>();
            var importInfo = new ImportInfo(0, 0, 0);

            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var row in fromTable)
                {
                    string email = string.Empty;
                    // Only the key named after BuddyType.XMPP is checked; a record without it, or
                    // with an empty value, is always added as new.
                    if (row.ContainsKey(BuddyType.XMPP.ToString()))
                    {
                        email = row[BuddyType.XMPP.ToString()];
                    }

                    string contactDisplayName = string.Empty;
                    if (!string.IsNullOrEmpty(email) && IsContactExists(dataStore, email, out contactDisplayName))
                    {
                        // After the user ticks the checkbox, the answer last given applies to
                        // every remaining match.
                        if (!_useSameActionForAll)
                        {
                            _isNeedToReplace = AskIsNeedToReplace(email, contactDisplayName);
                        }
                        if (_isNeedToReplace)
                        {
                            var contact = UpdateContact(dataStore, email, row);

                            if (contact != null)
                            {
                                updatedContacts.Add(contact);
                                importInfo.IncrementUpdated();
                            }
                            else
                            {
                                importInfo.IncrementIgnored();
                            }
                        }
                        else
                        {
                            importInfo.IncrementIgnored();
                        }
                    }
                    else
                    {
                        var contact = AddContactFromImport(dataStore, row, categoryName);
                        if (contact != null)
                        {
                            addedContacts.Add(contact);
                            importInfo.IncrementAdded();

                        }
                        else
                        {
                            importInfo.IncrementIgnored();
                        }
                    }
                }

                // One save commits all adds and updates together, and the store events below are
                // raised only after it.
                dataStore.SaveChanges();

                if (addedContacts.Count > 0)
                {
                    _storage.RaiseEventAfterImport(
                                                    dataStore,
                                        ActionToDo.Add,
                                                    addedContacts);
                }

                if (updatedContacts.Count > 0)
                {
                    _storage.RaiseEventAfterImport(
                                                    dataStore,
                                        ActionToDo.Update,
                                        updatedContacts);
                }

                // Reports the counts collected in importInfo to any subscriber.
                if (OnExternalContactsImportCompleted != null)
                {
                    OnExternalContactsImportCompleted.Invoke(this, new ImportCompletedArgs(toLimitReached, importInfo));
                }
            }
        }

        /// <summary>
        /// Trims the email before the lookup and returns the match's display name, or an empty
        /// string when none is found.
        /// </summary>
        private bool IsContactExists(ObvoRiaEntities dataStore, string email, out string contactDisplayName)
        {
            contactDisplayName = string.Empty;
            var contact = _storage.GetContactWithEmailForImport(dataStore, email.Trim(), false);
            if (contact != null)
            {
                contactDisplayName = contact.Display_Name;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The checkbox state from Show2 is copied into the InvokeResult holder, which the caller
        /// still references after the call returns.
        /// </summary>
        private DialogResult ShowMessage(IWin32Window owner, string text, string caption, string signText, InvokeResult useSame, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            bool isChecked;
            DialogResult result = MessageBoxEx.Show2(owner, text, caption, signText, out isChecked, buttons, icon);
            useSame.UseSame = isChecked;
            return result;
        }

        /// <summary>
        /// Off the UI thread, Invoke runs ShowMessage on the form's thread and waits for the
        /// answer; otherwise it runs directly.
        /// </summary>
        private DialogResult ShowMessageInGuiContext(Form form, string msg, string title, string signText, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result;
            var invokeResult = new InvokeResult();

            if (form.InvokeRequired)
            {
                result = (DialogResult)form.Invoke(new MessageBoxDelegate(ShowMessage), form, msg, title, signText, invokeResult, buttons, icon);
            }
            else
            {
                result = ShowMessage(form, msg, title, signText, invokeResult, buttons, icon);
            }
            // Every prompt overwrites the flag with the checkbox state.
            _useSameActionForAll = invokeResult.UseSame;

            return result;
        }
    }
}
