using System;
using System.Collections.Generic;
using System.Linq;
using DataStore;
using DataStore.Operations;

namespace GUI.WPF.Controls.PhoneDataStorage
{
    /// <summary>
    /// Finds in the store the contacts whose name holds the pattern and that have a number to call.
    /// </summary>
    public class PhoneStorage : IPhoneStorage
    {
        public IList<PhoneContacsGroup> FindContcts(string patternSearch)
        {
            var pattern = (patternSearch ?? String.Empty).Trim().ToLower();
            var result = new List<PhoneContacsGroup>();
            if (pattern.Length == 0)
            {
                return result;
            }
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var contacts = dataStore.Contacts.Include("Buddies.Buddy_Types")
                    .Where(c => c.Display_Name.ToLower().Contains(pattern))
                    .OrderBy(c => c.Display_Name)
                    .ToList()
                    .Where(c => c.Buddies.Any(b => ContactListMethods.IsCallAction(b.Buddy_Types.Id)));
                foreach (var contact in contacts)
                {
                    var group = result.FirstOrDefault(g => g.DisplayName == contact.Display_Name);
                    if (group == null)
                    {
                        group = new PhoneContacsGroup(contact.Id, contact.Display_Name);
                        result.Add(group);
                    }
                    group.Contacts.Add(contact);
                }
            }
            return result;
        }
    }
}
