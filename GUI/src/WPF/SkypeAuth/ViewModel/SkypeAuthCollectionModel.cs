/*
 * Keeps the list of buddies whose Skype authorization is pending and mirrors it into the toolbar's
 * visibility flag. The provider's add and remove events and each entry's DeleteItem event all
 * route their work through InvokeAction, which runs it on the UI thread when called from another
 * thread. Adding skips a buddy that is already listed. Removing the last entry through its own
 * commands first raises a close request for the window, and an empty list collapses the toolbar
 * button.
 */
using System;
using System.Collections.ObjectModel;
using CommunicationProviders;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Providers.Skype;
using GUI.WPF.ViewModel;
using NLog;
using ElleLia;
using ElleLia.EventBroker;

namespace GUI.WPF.SkypeAuth.ViewModel
{
    /// <summary>
    /// Model of Skype autorization notifications collection
    /// </summary>
    public class SkypeAuthCollectionModel
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Skype individual provider. Source of authorization requests
        /// </summary>
        SkypeProvider _skype;

        /// <summary>
        /// Static, so every instance shares one collection, and each constructor call replaces it
        /// with a new empty one.
        /// </summary>
        private static ObservableCollection<SkypeAuthCollectionItem> _availableAuthBuddies;

        /// <summary>
        /// Count of items
        /// </summary>
        public int Count
        {
            get { return _availableAuthBuddies.Count; }
        }

 

        public ObservableCollection<SkypeAuthCollectionItem> AvailableAuthBuddies
        {
            get { return _availableAuthBuddies; }
        }

        public SkypeAuthCollectionModel(SkypeProvider skype)
        {
            // The collection is created before the null check, so Count and AvailableAuthBuddies
            // work without a provider. With a null provider no events are subscribed and the list
            // stays empty.
            _availableAuthBuddies = new ObservableCollection<SkypeAuthCollectionItem>();

            if (skype == null)
                return;

            _skype = skype;
            _skype.AddNotAuthorizedBuddy += AddNotAuthorizedBuddy;
            _skype.RemoveNotAuthorizedBuddy += RemoveNotAuthorizedBuddy;
        }

        private void AddNotAuthorizedBuddy(object sender, SkypeEventArgs e)
        {
            // Errors during the add are logged with the stack trace of the inner exception when
            // there is one, otherwise with the stack trace of the exception itself.
            Action action = () =>
            {
                try
                {
                    AddBuddyToCollection(e.Buddy);
                    SetCollectionVisible();
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, String.Format("SkypeAuthCollectionModel.AddNotAuthorizedBuddy(): {0}", (ex.InnerException ?? ex).StackTrace));
                }

            };

            InvokeAction(action);
        }

        private void SetCollectionVisible()
        {
            MainViewModel.Instance.ToolBarContent.SkypeAuthorizeVisibility = System.Windows.Visibility.Visible;
        }

        private void SetCollectionInvisible()
        {
            MainViewModel.Instance.ToolBarContent.SkypeAuthorizeVisibility = System.Windows.Visibility.Collapsed;
        }

        private void AddBuddyToCollection(SkypeBuddy buddy)
        {
            if (!ListOfBuddiesContains(buddy))
            {
               Action action = () =>
                {
                    SkypeAuthCollectionItem item = new SkypeAuthCollectionItem(buddy);
                    item.DeleteItem += DeleteItem;

                    _availableAuthBuddies.Add(item);

                    SetCollectionVisible();
                };

                // This is called from inside an action that AddNotAuthorizedBuddy has already
                // marshalled, so here InvokeAction normally runs the add directly.
                InvokeAction(action);
            }
        }

        private bool ListOfBuddiesContains(SkypeBuddy buddy)
        {
            foreach (SkypeAuthCollectionItem item in _availableAuthBuddies)
            {
                // Matches with the == operator on SkypeBuddy, so the add path lists a buddy at
                // most once.
                if (item.Buddy == buddy)
                    return true;
            }

            return false;
        }

        private bool ListOfBuddiesContains(SkypeAuthCollectionItem item)
        {
            return _availableAuthBuddies.Contains(item);
        }
        private void RemoveNotAuthorizedBuddy(object sender, SkypeEventArgs e)
        {
            Action action = () =>
            {
                RemoveFromList(e.Buddy);
                if (_availableAuthBuddies.Count == 0)
                {
                    SetCollectionInvisible();
                }
            };

            InvokeAction(action);
        }

        private void RemoveFromList(SkypeBuddy buddy)
        {
            if (ListOfBuddiesContains(buddy))
            {
                RemoveBuddyFromList(buddy);
            }
        }

        private void RemoveFromList(SkypeAuthCollectionItem item)
        {
            if (ListOfBuddiesContains(item))
            {
                RemoveBuddyFromList(item);
            }
        }

        private void RemoveBuddyFromList(SkypeBuddy buddy)
        {
            foreach (SkypeAuthCollectionItem item in _availableAuthBuddies)
            {
                // Returning right after Remove matters, because continuing the foreach over a
                // modified ObservableCollection would throw. Only the first matching entry is
                // removed.
                if (item.Buddy == buddy)
                {
                    _availableAuthBuddies.Remove(item);
                    return;
                }
            }
        }

        private void RemoveBuddyFromList(SkypeAuthCollectionItem item)
        {
            _availableAuthBuddies.Remove(item);
        }

        private void DeleteItem(object sender, EventArgs e)
        {
            Action action = () =>
            {
                // The sender must be a SkypeAuthCollectionItem. Any other sender throws here, and
                // InvokeAction swallows that exception.
                SkypeAuthCollectionItem item = (SkypeAuthCollectionItem)(sender);

                // Checked before removal: for the last entry, the close request is raised while
                // the entry is still listed. The removal then empties the list, and the toolbar
                // button collapses.
                if (_availableAuthBuddies.Count == 1)
                {
                    CloseWindow();
                }

                RemoveFromList(item);

                if (_availableAuthBuddies.Count == 0)
                {
                    SetCollectionInvisible();
                }
            };

            InvokeAction(action);
        }

        private void CloseWindow()
        {
            EventBroker<SkypeAuthCloseRequest>.DoEvent(this, new SkypeAuthCloseRequest());
        }

        private void InvokeAction(Action action)
        {
            try
            {
                // Any exception from the action or from marshalling is discarded without logging,
                // so a failed add or remove leaves the list as it was at the point of failure.
                if (WindowsInvoker.InvokeRequired())
                    WindowsInvoker.Invoke(action);
                else
                    action();
            }
            catch (Exception)
            {
            }
        }
    }
}
