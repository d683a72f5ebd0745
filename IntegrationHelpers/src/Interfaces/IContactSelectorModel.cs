/*
 * Shared access to the selected phone; handed to every PhoneViewModel.
 */
using IntegrationHelpers.ViewModel;

namespace IntegrationHelpers.Interfaces
{
  public interface IContactSelectorModel
  {
    PhoneViewModel SelectedPhone { get; set; }
  }
}
