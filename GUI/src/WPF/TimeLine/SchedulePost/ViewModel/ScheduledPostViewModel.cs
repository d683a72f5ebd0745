/*
 * Keeps an observable list of scheduled posts in step with the SPDataManager singleton. The list
 * is reloaded once on construction, again about every 30 seconds from a timer, and whenever the
 * manager raises OnScheduledPostChanged. Each reload runs through delegate BeginInvoke, and a busy
 * flag checked under _updateLock lets only one reload run at a time. The commands drop a post from
 * the list and pass its ID to the manager, and disposal detaches the event handlers and stops the
 * timer.
 */
namespace GUI.WPF.TimeLine.SchedulePost.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using GUI.WPF.TimeLine.SchedulePost.Commands;
    using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
    using GUI.WPF.TimeLine.SchedulePost.Model;
    using GUI.WPF.ViewModel;
    using NLog;
    
    public class ScheduledPostViewModel : ViewModelBase
    {
        #region Private Fields

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private Command _editPostCommand;
        private Command _deletePostCommand;
        private Command _postNowPostCommand;

        private SPDataManager _dataManager;

        System.Timers.Timer _updateViewInstances;
        int TimeForUpdate;
        private readonly object _updateLock = new object();
        private bool _isDisposed;

        #endregion // Private Fields

        #region Constructors

        public ScheduledPostViewModel()
        {
            // Timer interval in milliseconds: 30 * 1000 = 30000, i.e. 30 seconds.
            TimeForUpdate = 30 * 1000;

            _dataManager = SPDataManager.Instance; 

            InitUpdateViewInstanceTimer();
            // Loads the list now instead of waiting 30 seconds for the first tick.
            UpdateViewInstances();
            
            InitializeCommands();
            // The singleton keeps this view model reachable through the handler until OnDispose
            // removes it.
            _dataManager.OnScheduledPostChanged += OnAddingNewScheduledPostToDB;
        }

        private void InitUpdateViewInstanceTimer()
        {
            _updateViewInstances = new System.Timers.Timer(TimeForUpdate);
            _updateViewInstances.Elapsed += UpdateViewInstances_Elapsed;
            _updateViewInstances.AutoReset = true;
            _updateViewInstances.Enabled = true;
        }

        void UpdateViewInstances_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Turning the timer off here, and back on in UpdateCallBack, means the next 30 seconds
            // are counted from the end of this reload, not from this tick.
            _updateViewInstances.Enabled = false;
            UpdateViewInstances();
        }

        void OnAddingNewScheduledPostToDB(object sender,EventArgs e)
        {
            UpdateViewInstances();
        }

        /// <summary>
        /// A call that arrives while a reload is running is dropped, not queued, so a change during
        /// a reload shows up on a later tick or event.
        /// </summary>
        void UpdateViewInstances()
        {
            Action action = () =>
             {
                 isUpdateThreadBusy = true;
                 // Runs on the worker thread, so the setter raises PropertyChanged from that
                 // thread.
                 ScheduledPostsList = _dataManager.AllPosts;
             };
                
            lock (_updateLock)
            {
                // Checking and setting the flag inside one lock stops two callers from both
                // starting a reload.
                if (!isUpdateThreadBusy)
                {
                    isUpdateThreadBusy = true;
                    // The action is passed as the state object so the callback can call EndInvoke
                    // on the same delegate.
                    action.BeginInvoke(UpdateCallBack, action);
                }
            }
            
        }

        void UpdateCallBack(IAsyncResult result)
        {
            try
            {
                Action action = (result.AsyncState as Action);
                // EndInvoke rethrows any exception from the reload, and the catch below logs it.
                action.EndInvoke(result);

            }
            catch (Exception exp)
            {
                RLogger.Log(LogLevel.Error, exp);
            }
            finally
            {
                // Re-enabling the timer and clearing the flag under the lock keeps this from
                // interleaving with OnDispose, so a disposed timer is not switched back on.
                lock (_updateLock)
                {
                    if (!_isDisposed)
                        _updateViewInstances.Enabled = true;
                    isUpdateThreadBusy = false;
                }
            }
        }
        #endregion // Constructors

        #region  ViewModel Properties

        /// <summary>
        /// Returns the collection of available Scheduled Posts.
        /// </summary>
        ObservableCollection<ScheduledPostDataViewModel> _scheduledPostsList;
        public ObservableCollection<ScheduledPostDataViewModel> ScheduledPostsList
        {
            get
            {
                return _scheduledPostsList;
            }
            private set
            {
                _scheduledPostsList = value;
                OnPropertyChanged("ScheduledPostsList");
            }
        }

        /// <summary>
        /// Set under _updateLock before a reload starts and cleared in UpdateCallBack when it ends.
        /// </summary>
        bool isUpdateThreadBusy;

        #endregion // ViewModel Properties

        #region ViewModel Commands

        private void InitializeCommands()
        {
            _editPostCommand = new Command(EditPost, true);
            _deletePostCommand = new Command(DeletePost, true);
            _postNowPostCommand = new Command(ImmediatelyPost, true);
        }

        public Command EditPostCommand
        {
            get
            {
                return _editPostCommand;
            }
        }

        public Command DeletePostCommand
        {
            get
            {
                return _deletePostCommand;
            }
        }

        public Command PostNowPostCommand
        {
            get
            {
                return _postNowPostCommand;
            }
        }

        /// <summary>
        /// A parameter that is not a ScheduledPostDataViewModel is ignored; the manager receives a
        /// one-element ID list.
        /// </summary>
        private void ImmediatelyPost(object o)
        {
            ScheduledPostDataViewModel post = o as ScheduledPostDataViewModel;

            if (post != null)
            {
                // The row leaves the view at once; the next reload replaces the whole list with
                // whatever AllPosts returns.
                _scheduledPostsList.Remove(post);
                List<int> postsIds = new List<int>();
                postsIds.Add(post.PostID);

                _dataManager.ImmediatelyPost(postsIds);

            }
        }

        private void DeletePost(object o)
        {
            ScheduledPostDataViewModel post = o as ScheduledPostDataViewModel;

            if (post != null)
            {
                List<int> postsIds = new List<int>();
                postsIds.Add(post.PostID);

                // Removed from the view before the database call, unlike ImmediatelyPost, which
                // builds the ID list afterwards.
                _scheduledPostsList.Remove(post);
                _dataManager.DeletePostFromDB(postsIds);

            }
        }

        private void EditPost(object o)
        {

        }

        #endregion // ViewModel Commands

        /// <summary>
        /// A reload already in progress still finishes, but its callback sees _isDisposed and
        /// leaves the timer off.
        /// </summary>
        protected override void OnDispose()
        {
            _dataManager.OnScheduledPostChanged -= OnAddingNewScheduledPostToDB;
            _updateViewInstances.Elapsed -= UpdateViewInstances_Elapsed;
            lock (_updateLock)
            {
                _isDisposed = true;
                _updateViewInstances.Dispose();
            }

            base.OnDispose();
        }
    }
}
