/*
 * Runs one scheduled-post check for the current user, entirely within its constructor. It loads
 * the user's next posts, signs in to the messaging account and blocks on a static reset event
 * until the sign-in callback fires or the sign-in fails to start. Then, for each overdue post,
 * it brings every linked social account online and publishes that post alone. Factories brought
 * online are collected so Dispose can take each one offline once, which means callers must call
 * Dispose after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataStore;
using System.Threading;
using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
using GUI;
using GUI.Accounts;
using GUI.Accounts.StatusFactories;
using NLog;
using GUI.Infrastructure.Args;
using GUI.Enums;
using GUI.Infrastructure;

namespace KomnikatorService
{
    class UsersScheduledPostsWatcher
    {
        protected SPDataManager _scheduleManager;
        private readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private AccountStatusCommandFactory _factoryAccounts;

        private IStatusCommandFactory _timelineStatusCommandFactory;
        private List<IStatusCommandFactory> _listOfTimelineStatusCommandFactory = new List<IStatusCommandFactory>();
        /// <summary>
        /// Static, so all watchers share it; the sign-in callback sets it and the finally block
        /// resets it, so the next watcher waits again.
        /// </summary>
        private static ManualResetEvent _manualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Reused one-element list of post ids, because ImmediatelyPost takes a list.
        /// </summary>
        private List<int> listToPost = new List<int>();

        public UsersScheduledPostsWatcher()
        {
            CheckUserForNextTimePost();
        }

        private void CheckUserForNextTimePost()
        {
            try
            {
                List<PostInfo> nextPostList = null;

                _scheduleManager = SPDataManager.Instance;
                // Sorting by TimeToPost makes overdue posts publish earliest first.
                nextPostList = _scheduleManager.GetNextTimePost().OrderBy(p => p.TimeToPost).ToList();

                if (nextPostList != null)
                { 
                    if (nextPostList.Count > 0)
                    {
                        RLogger.Log(LogLevel.Info, "Get next post Message = {0}", nextPostList.FirstOrDefault().Message);
                        // Sign-in starts only when posts exist, and WaitOne then holds this thread
                        // until Instance_KomnicatorAccountChecked, or a failed start of the sign-in, sets
                        // the event.
                        InitProfilerAndCheckAccount();
                        _manualResetEvent.WaitOne();

                        foreach (var post in nextPostList)
                        {
                            // A post is due when its time has already passed. For TimeToPost
                            // 12:00:00 and now 12:00:30 the difference is -30000 ms, so it posts;
                            // at 11:59:30 it is +30000 ms, so it waits for a later tick.
                            bool timeDiffToDoPost = (post.TimeToPost - DateTime.Now).TotalMilliseconds < 0;
                            if (timeDiffToDoPost)
                            {
                                // The post's accounts must be online before ImmediatelyPost
                                // publishes it.
                                WakeUpAccountsForCurrentPost(post);
                                listToPost.Clear();
                                listToPost.Add((int)post.Id);
                                _scheduleManager.ImmediatelyPost(listToPost);
                                RLogger.Log(LogLevel.Info, "Post with number {0} was posted", post.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, "CheckUserForNextTimePost error occured");
                RLogger.Log(LogLevel.Error, ex);
                RLogger.Log(LogLevel.Error, ex.InnerException);
                _scheduleManager.Dispose();
            }
            finally 
            {
                // Resetting in finally, even after an error, keeps the shared event closed for the
                // next watcher.
                _manualResetEvent.Reset();
            }
        }

        private void WakeUpAccountsForCurrentPost(PostInfo post)
        {
            List<ScheduledPost> scheduledPosts = _scheduleManager.GetAllPostAccounts_SQL(post);
			RLogger.Log(LogLevel.Info, "Get post accounts count = {0}", scheduledPosts == null ? 0 : scheduledPosts.Count);
			
			if (scheduledPosts != null) {
                try
                {
                    foreach (var postAccounts in scheduledPosts)
                    {
                        // Provider names are lowercased before matching, so Facebook and facebook
                        // pick the same factory.
                        switch (postAccounts.AccountType.ToLower())
                        {
                            case "facebook":
                                _timelineStatusCommandFactory = _factoryAccounts.FacebookStatusCommandFactory;
                                break;
                            case "twitter":
                                _timelineStatusCommandFactory = _factoryAccounts.TwitterStatusCommandFactory;
                                break;
                            case "linkedin":
                                _timelineStatusCommandFactory = _factoryAccounts.LinkedinTimelineStatusCommandFactory;
                                break;
                            case "google":
                                _timelineStatusCommandFactory = _factoryAccounts.GPTimelineStatusCommandFactory;
                                break;
                            default:
				                RLogger.Log(LogLevel.Info, "Found unknown social provider");
                                continue;
                        }

                        _timelineStatusCommandFactory.OnlineCommand.Execute();

                        // Each factory is stored once, so Dispose runs its OfflineCommand a single
                        // time even when many posts use the same provider.
                        if (!_listOfTimelineStatusCommandFactory.Contains(_timelineStatusCommandFactory))
                        {
                            _listOfTimelineStatusCommandFactory.Add(_timelineStatusCommandFactory);
                        }
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Info, "Error in WakeUp accounts");
                    RLogger.Log(LogLevel.Error, ex);
                    RLogger.Log(LogLevel.Error, ex.InnerException);
                    throw;
                }
            }
        }

        /// <summary>
        /// Takes offline every factory brought online during this check.
        /// </summary>
        private void StopInitAccount(List<IStatusCommandFactory> timelineStatusCommandFactory)
        {
             foreach (var factory in timelineStatusCommandFactory)
            {
                factory.OfflineCommand.Execute();
            }
        }

        private void InitProfilerAndCheckAccount()
        {
            try
            {
                GwtalkProfile.InitProfiler();
                // The handler is attached before the check starts so that its result event is not
                // missed.
                GwtalkProfile.Instance.KomnicatorAccountChecked += Instance_KomnicatorAccountChecked;
                GwtalkProfile.Instance.CheckValidKomnicatorAccount();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, "Service error: Error intializing GwtalkProfile ", ex);
                // The sign-in callback will not come, so the waiting constructor resumes here.
                _manualResetEvent.Set();
            }
        }

        private void Instance_KomnicatorAccountChecked(object sender, KomnicatorCheckerArgs e)
        {
            if (e.State == EnuSignInResult.OK)
            {
                _factoryAccounts = AccountStatusCommandFactory.Instance;
            }
            else
            {
                RLogger.Log(LogLevel.Info, "Service error: Error checking Komnicator account, return State {0}", e.State);
            }

            // The event is set on both success and failure, so the waiting constructor always
            // resumes; on failure _factoryAccounts is not assigned here.
            _manualResetEvent.Set();
            // we only need one attempt to init Profiler
            GwtalkProfile.Instance.KomnicatorAccountChecked -= Instance_KomnicatorAccountChecked;
        }

        /// <summary>
        /// Called by the service right after construction. The check has already finished, so this
        /// only takes accounts offline and drops the manager reference.
        /// </summary>
        public void Dispose()
        {
            StopInitAccount(_listOfTimelineStatusCommandFactory);
            _scheduleManager = null;
        }
    }
}
