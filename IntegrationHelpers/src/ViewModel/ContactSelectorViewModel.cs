/*
 * Collects matched contacts into groups keyed by GroupTitle, ignoring case, so phones of contacts
 * with the same title share one group. Each phone view model receives this instance as its
 * IContactSelectorModel. SelectedPhone holds the chosen phone.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using IntegrationHelpers.Interfaces;

namespace IntegrationHelpers.ViewModel
{
  public class ContactSelectorViewModel: IContactSelectorModel
  {
    private ObservableCollection<GroupContactsViewModel> _groups = new ObservableCollection<GroupContactsViewModel>();
    
    public void AddContact(ContactInfo contact)
    {
      var group = _groups.FirstOrDefault(g => g.GroupName.Equals(contact.GroupTitle, StringComparison.CurrentCultureIgnoreCase));
      if (group != null)
      {
        group.AddPhones(contact.Phones, contact.ContactId);
        return;
      }

      var groupViewModel = new GroupContactsViewModel(contact.GroupTitle, this);
      groupViewModel.AddPhones(contact.Phones, contact.ContactId);
      _groups.Add(groupViewModel);

      // Runs only when the first group is created and checks that group's first phone. If that
      // contact had no phones, nothing is checked, and later groups never run this step.
      if (_groups.Count == 1)
      {
        SetDefaultCheck();
      }
    }

    private void SetDefaultCheck()
    {
      var group = _groups.FirstOrDefault();
      if (group != null)
      {
        var contact = group.Contacts.FirstOrDefault();
        if (contact != null)
        {
          contact.IsChecked = true;
        }
      }
    }

    public ObservableCollection<GroupContactsViewModel> Groups
    {
      get { return _groups; }
    }

    public PhoneViewModel SelectedPhone
    {
      get; set;
    }
  }
}
