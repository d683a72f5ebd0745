using System;
using System.Linq;
using System.Windows.Input;
using ContactListControls.Utils;
using ElleLia.Providers;

namespace GUI.WPF.Chat.Commands
{
    /// <summary>
    /// Command of a chat's call or SMS button: it can run while the chat's contact has a number for it.
    /// </summary>
    public class CanExecuteCommand : ICommand
    {
        public event EventHandler CanExecuteChanged = (sender, e) => { };

        public CanExecuteCommand(IAbstractChat chat, bool isSms)
        {
            _chat = chat;
            _isSms = isSms;
        }

        public bool CanExecute(object parameter)
        {
            var items = _isSms ? ContextMenuBuilder.GetSMSItems(_chat.ContactId) : ContextMenuBuilder.GetCallItems(_chat.ContactId);
            return items.Any();
        }

        public void Execute(object parameter)
        {
        }

        private readonly IAbstractChat _chat;
        private readonly bool _isSms;
    }
}
