/*
 * Runs the communication check screen. RefreshExecute disposes any previous
 * CommunicationCheckModel, builds a new one from the profiler, SalesForce controller and GW
 * engine, starts it and rebuilds Items. While the check runs, the refresh button stays disabled
 * and the timer tick polls the items until none is in CHECK. Then it re-enables the button and
 * disposes the model. Closing disposes the model and raises Closed.
 */
using CommunicationProviders.Providers.Facebook;
using GUI.WPF.Commands;
using GUI.WPF.CommunicationCheck.Model;
using GUI.WPF.ViewModel;
using GWConnect2;
using PelnoTro.SocialMedia.Dropbox;
using PelnoTro.SocialMedia.Twitter;
using Locale;
using SalesForceAPI;
using GarviDex;
using GarviDex.Objects;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Input;
using System.Windows.Threading;

namespace GUI.WPF.CommunicationCheck.ViewModel
{
    public partial class CommunicationCheckViewModel : ViewModelBase
    {
        private CommunicationCheckModel _communicationCheck;
        private IGWEngine _gwEngine;
        private ISalesForceController _sfController;
        private ObservableCollection<Item> _items;
        private Item _item;
        private TorbeLioManager _profiler;
        private FacebookProvider _facebookManager;
        private TwitterManager _twitterManager;
        private DropboxManager _dropboxManager;
        private DispatcherTimer _timer;
        private ICommand _refreshCommand;
        private ICommand _closeCommand;
        /// <summary>
        /// The setter raises no notification, so RefreshProperty must follow any change the view
        /// should see.
        /// </summary>
        private bool _isEnabledRefreshButton;

        public event CloseEventHandler Closed;

        public string Title 
        {
            get { return (Localization.GetString("CommunicationCheck.Title")); }
        }

        public string ButtonRefresh
        {
            get { return (Localization.GetString("CommunicationCheck.RefreshButton")); }
        }

        public string CloseText
        {
            get { return (Localization.GetString("CommCheckError.CloseText")); }
        }

        public string TextRefresh
        {
            get { return (Localization.GetString("CommunicationCheck.RefreshText")); }
        }

        public ObservableCollection<Item> Items
        {
            get { return _items; }
        }

        public ICommand RefreshCommand
        {
            get { return _refreshCommand; }
            internal set { _refreshCommand = value; }
        }

        public ICommand CloseCommand
        {
            get { return _closeCommand; }
            internal set { _closeCommand = value; }
        }

        public bool IsEnabledRefreshButton
        {
            get { return _isEnabledRefreshButton; }
            private set { _isEnabledRefreshButton = value; }
        }

        /// <summary>
        /// Requires a current model, which RefreshExecute creates just before calling this; the
        /// model is started before Items is rebuilt from it.
        /// </summary>
        public void StartCheck()
        {
            _communicationCheck.StartCheck();
            FillItem();

            return;
        }

        public void StopCheck()
        {
            Clean();
            if (Closed != null)
            {
                Closed();
            }

            return;
        }
      
        /// <summary>
        /// Clears and refills the same collection instance, so bindings to Items stay attached; one
        /// Item is made per account, then optional Dropbox and Facebook entries follow. _item ends
        /// up holding the last item added.
        /// </summary>
        public void FillItem()
        {
            _items.Clear();
            foreach (AccountCommunicationCheck account in _communicationCheck.GetAccounts)
            {
                _item = new Item(account, _communicationCheck);
                _items.Add(_item);
            }
            
            AddDropbox();
            AddFacebook();

            return;
        }

        /// <summary>
        /// Stores the model's dependencies and the profiler used by AddDropbox and AddFacebook,
        /// then runs the first check at once.
        /// </summary>
        public void SetProfiler(TorbeLioManager profiler, ISalesForceController sfController, IGWEngine gwEngine)
        {
            _profiler = profiler;
            _sfController = sfController;
            _gwEngine = gwEngine;
            
            RefreshExecute();

            return;
        }

        private void EventHandlerTimerTick(object sender, EventArgs e)
        {
            SetStateRefreshButton();

            return;
        }

        /// <summary>
        /// Stops the timer before scanning, so only the still-checking path restarts it. Example:
        /// with three items and one in CHECK, the flag goes back to false, the timer restarts and
        /// the method returns. On a later tick with none in CHECK, the enabled button is announced
        /// and the model is disposed.
        /// </summary>
        private void SetStateRefreshButton()
        {
            _timer.Stop();
            IsEnabledRefreshButton = true;

            foreach (Item item in _items)
            {
                if (item.State.Status == CommunicationCheckStatus.CHECK)
                {
                    IsEnabledRefreshButton = false;
                    _timer.Start();

                    return;
                }
            }

            // All items are settled. A later Clean, such as the one in StopCheck, then finds no
            // model and returns early.
            RefreshProperty();
            Clean();

            return;
        }

        private void RefreshProperty()
        {
            OnPropertyChanged("IsEnabledRefreshButton");

            return;
        }

        private void AddTwitterTimeline()
        {
            if (_twitterManager != null)
            {
                if (_profiler.TwitterTokens.Any(t => t.Enabled))
                {
                    _item = new Item(_twitterManager);
                    _items.Add(_item);
                }
            }

            return;
        }

        /// <summary>
        /// Follows the same rule as AddDropbox, keyed on enabled Facebook accounts.
        /// </summary>
        private void AddFacebook()
        {
            if (_facebookManager != null)
            {
                if (_profiler.FBAccounts.Any(t => t.Enabled))
                {
                    _item = new Item(_facebookManager);
                    _items.Add(_item);
                }
            }

            return;
        }

        /// <summary>
        /// Adds one Dropbox entry only when a manager exists and the profiler holds any enabled
        /// Dropbox token. _profiler must therefore be set whenever the manager is.
        /// </summary>
        private void AddDropbox()
        {
            if (_dropboxManager != null)
            {
                if (_profiler.DropboxTokens.Any(t => t.Enabled))
                {
                    _item = new Item(_dropboxManager);
                    _items.Add(_item);
                }
            }

            return;
        }

        private void CreateRefreshCommand()
        {
            RefreshCommand = new RelayCommand(RefreshExecute);

            return;
        }

        private void CreateCloseCommand()
        {
            CloseCommand = new RelayCommand(CloseCommandExecute);

            return;
        }

        /// <summary>
        /// Order matters: the button is disabled and announced before the timer starts. The old
        /// model is disposed before its replacement is built, so only one model is held at a time.
        /// The optional argument lets both the command and SetProfiler call this.
        /// </summary>
        private void RefreshExecute(object obj = null)
        {
            IsEnabledRefreshButton = false;
            RefreshProperty();
            _timer.Start();

            Clean();
            _communicationCheck = new CommunicationCheckModel(_profiler, _sfController, _gwEngine);
            StartCheck();

            return;
        }

        private void CloseCommandExecute(object obj)
        {
            StopCheck();

            return;
        }

        /// <summary>
        /// Returns early when there is no model, so repeated calls do nothing. After disposing, it
        /// waits for pending finalizers and then forces a collection.
        /// </summary>
        private void Clean()
        {
            if (_communicationCheck == null)
            {
                return;
            }

            _communicationCheck.Dispose();
            _communicationCheck = null;
            GC.WaitForPendingFinalizers();
            GC.Collect();

            return;
        }

        /// <summary>
        /// Re-announces the localized text properties so bindings read them again; each getter
        /// looks up its string on every read.
        /// </summary>
        public void UpdateText()
        {
            OnPropertyChanged("Title");
            OnPropertyChanged("ButtonRefresh");
            OnPropertyChanged("CloseText");
            OnPropertyChanged("TextRefresh");

            return;
        }
    }
}
