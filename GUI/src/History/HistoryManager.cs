/*
 * Records a sent SMS in the contact history store and then starts SMS synchronization.
 * AddSmsToHistory first finds the contact: by phone number when the box carries ID -1, or by ID
 * otherwise. It writes a history entry only for unresolved numbers or for contacts whose history
 * is kept. It then passes the entry and its resolved contacts to a history contact selector,
 * giving RunSmsSynchronization as the callback. If the selector returns false, synchronization
 * runs at once. Synchronization first checks a license feature, and it logs its own errors instead
 * of throwing.
 */
using DataStore;
using DataStore.Operations;
using DataStore.Operations.NameResolving;
using GUI.Enums;
using GUI.Infrastructure;
using GUI.Synchronization;
using GUI.WPF.Controls.PopupPhoneBox;
using GUI.WPF.ContactSelector;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GUI.History
{
    static class HistoryManager
    {
        #region Fields

        private static readonly Logger RLogger;
        private static ContactListMethods _storage;

        #endregion

        #region Constructors

        static HistoryManager()
        {
            RLogger = LogManager.GetCurrentClassLogger();
            _storage = ContactListMethods.Instance;
        }

        #endregion

        #region Methods
        public static void AddSmsToHistory(PhoneBox phone, DateTime date, string text)
        {
            long idContact = phone.ID;
            IHistoryContactSelector selector = new HistoryContactSelectorImpl();
            var resolvedContactInfoItems = new List<ResolvedContactInfo>();

            if (idContact == -1)
            {
                // A number can match several contacts. All the matches go on to the selector, but
                // only the first one's ID is stored. When nothing matches, idContact stays -1.
                resolvedContactInfoItems.AddRange(_storage.ContactResolver.ResolvedContactInfoByPhoneNumber(phone.Phone, string.Empty).ToList());
                if (resolvedContactInfoItems.Count > 0)
                {
                    idContact = resolvedContactInfoItems.First().ContactID;
                }
            }
            else
            {
                var contact = _storage.GetContactById(idContact, false);
                if (contact != null)
                {
                    var resolvedContactInfo = new ResolvedContactInfo(contact.Id, contact.Display_Name, contact.Category.Category_Title, false);
                    resolvedContactInfoItems.Add(resolvedContactInfo);
                }
            }

            // Only -1 (unresolved) or a positive ID that the store says needs history can be
            // saved. For example, ID 0 or -5 writes nothing and skips synchronization.
            bool useStorage = idContact == -1 || (idContact > 0 && _storage.IsNeedToSaveHistory(idContact));
            if (useStorage)
            {
                long idHistory = _storage.HistoryMap.AddSMS(GwtalkProfile.Instance.Profile.FullName, phone.Phone, date, text, idContact);

                // A false return means the selector did not take over, so synchronization runs
                // here directly.
                if (!selector.UpdateContactInHistory(null, phone.Phone, date, resolvedContactInfoItems, idHistory, new Action(RunSmsSynchronization), HistoryItemType.SMS))
                {
                    RunSmsSynchronization();
                }
            }
        }

        [SkyLock.FeatureId("RSendSmsEventsToGw")]
        static void RunSmsSynchronization()
        {
            if (!SkyLock.LicenseManager.IsAllowed(SkyLock.AllowedFeature.RSendSmsEventsToGw))
                return;

            try
            {
                SynchronizationManagerFactory.Instance.SynchManager.SmsSynch();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        #endregion
    }
}
