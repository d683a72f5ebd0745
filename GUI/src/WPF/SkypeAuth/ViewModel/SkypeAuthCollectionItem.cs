/*
 * One pending authorization entry in the list. It builds its ignore and add commands around
 * itself, and both commands call RemoveItem, which raises DeleteItem so the owning collection
 * drops the entry.
 */
using System;
using System.Windows.Input;
using CommunicationProviders.Providers.Skype;

namespace GUI.WPF.SkypeAuth.ViewModel
{
    public class SkypeAuthCollectionItem : SkypeViewModel
    {
        /// <summary>
        /// The empty delegate lets DeleteItem be raised without a null check when nothing has
        /// subscribed.
        /// </summary>
        public event EventHandler DeleteItem = delegate { };

        public ICommand IgnoreCommand { get; private set; }

        public ICommand AddCommand { get; private set; }

        public SkypeAuthCollectionItem(SkypeBuddy buddy) : base(buddy)
        {
            IgnoreCommand = new Commands.IgnoreCommand(this);

            AddCommand = new Commands.AddCommand(this);
        }

        public void RemoveItem()
        {
            DeleteItem(this, new EventArgs());
        }
    }
}
