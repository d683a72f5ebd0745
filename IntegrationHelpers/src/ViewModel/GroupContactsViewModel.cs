/*
 * One titled group in the selector, holding one PhoneViewModel per phone. Each is built with the
 * owning contact's id and the shared selector, so a chosen phone can be traced back to its
 * contact.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using IntegrationHelpers.Interfaces;

namespace IntegrationHelpers.ViewModel
{
  public class GroupContactsViewModel
  {
    private IContactSelectorModel _contctSelector;
    private ObservableCollection<PhoneViewModel> _contacts = new ObservableCollection<PhoneViewModel>();
    public GroupContactsViewModel(IContactSelectorModel contactSelector)
    {
      _contctSelector = contactSelector;
    }

    public GroupContactsViewModel(string header, IContactSelectorModel conatctSelector) : this(conatctSelector)
    {
      GroupName = header;
    }

    public void AddPhones(IEnumerable<Phone> phones, long contactId)
    {
      foreach (var phone in phones)
      {
        var phoneViewModel = new PhoneViewModel(phone, contactId, _contctSelector);

        _contacts.Add(phoneViewModel);
      }
    }

    public ObservableCollection<PhoneViewModel> Contacts
    {
      get { return _contacts; }
    }

    /// <summary>
    /// Set only by the header constructor; it stays null when the one-argument constructor is used.
    /// </summary>
    public string GroupName { get; private set; }
  }
}
