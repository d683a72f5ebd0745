using System.Collections.ObjectModel;
using System.Linq;
using DataStore;
using DataStore.Operations;

namespace GUI.WPF.Transfers
{
    /// <summary>
    /// Gives the transfer form the callable numbers of the contacts in the store.
    /// </summary>
    public class TransferFormPresenter
    {
        public TransferFormPresenter()
        {
            Items = new ObservableCollection<TransferedContactItem>();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var contacts = dataStore.Contacts.Include("Buddies.Buddy_Types").OrderBy(c => c.Display_Name).ToList();
                foreach (var contact in contacts)
                {
                    foreach (var buddy in contact.Buddies.Where(b => ContactListMethods.IsCallAction(b.Buddy_Types.Id)))
                    {
                        Items.Add(new TransferedContactItem(contact.Display_Name, buddy.buddy1));
                    }
                }
            }
        }

        public ObservableCollection<TransferedContactItem> Items { get; private set; }
    }
}
