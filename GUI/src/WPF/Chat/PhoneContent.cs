/*
 * Builds a phone menu for a chat's contact in one of two modes fixed at construction: SMS or call.
 * Each read of PhoneItems fetches the contact's matching entries again and wraps each one in an
 * item. Each item's command carries a request built from the contact id, that entry and the chat's
 * remote name. Command likewise returns a new command instance on every read.
 */
using GUI.WPF.Chat.Commands;
using GUI.WPF.Chat.ViewModel;
using ElleLia.Providers;
using System.Collections.Generic;
using System.Windows.Input;
using ContactListControls.Utils;
using DataStore;
using PelnoTro.UI.Control;

namespace GUI.WPF.Chat
{
    public class PhoneContent
    {
        #region Public Constructors
        public PhoneContent(IAbstractChat chat, bool isSms)
        {
            _chat = chat;
            _isSms = isSms;
        }
        #endregion

        #region Public Properties
        public List<PhoneItemViewModel> PhoneItems { get { return FillMenu(); } }

        public ICommand Command { get { return new CanExecuteCommand(_chat, _isSms); } }
        #endregion

        #region Private Methods
        private IEnumerable<Buddy> GetPhoneItems()
        {
            if (_isSms)
            {
                return ContextMenuBuilder.GetSMSItems(_chat.ContactId);
            }
            return ContextMenuBuilder.GetCallItems(_chat.ContactId);
        }

        private List<PhoneItemViewModel> FillMenu()
        {
            var phone = new List<PhoneItemViewModel>();
            var items = GetPhoneItems();
           
            PhoneItemViewModel item ;
            foreach (var buddy in items)
            {
                // The entry's type id is cast to int and then to the protocol enum, so the item's
                // icon follows the stored type value.
                item = new PhoneItemViewModel(buddy.buddy1, (ElleLia.Enums.BuddyType)(int)buddy.Buddy_Types.Id);
                item.Command = CreateCommand(buddy);
                phone.Add(item);
            }
            return phone;
        }

        private ICommand CreateCommand(Buddy buddy)
        {
            // The same flag that selected the entries selects the command type, so SMS entries get
            // SMS commands and call entries get call commands.
            if (_isSms)
            {
                return new ExecuteSmsCommand(ContextMenuBuilder.CreateEventRequst(_chat.ContactId, buddy, _chat.RemoteName));
            }
            return new ExecuteCallCommand(ContextMenuBuilder.CreateEventRequst(_chat.ContactId, buddy, _chat.RemoteName));
        }
        #endregion

        #region Private Fields
        private IAbstractChat _chat;

        private bool _isSms; 
        #endregion
    }
}
