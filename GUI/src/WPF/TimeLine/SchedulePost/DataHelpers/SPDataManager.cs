using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using CommunicationProviders;
using CommunicationProviders.Providers.LinkedIn;
using DataStore;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Twitter;
using GUI.WPF.TimeLine.SchedulePost.Model;
using NLog;
using PelnoTro.SocialMedia.LinkedIn;
using PelnoTro.SocialMedia.Twitter;

namespace GUI.WPF.TimeLine.SchedulePost.DataHelpers
{
    /// <summary>
    /// The user's scheduled posts in the store (PostInfo, one ScheduledPost row per account it goes to):
    /// lists the waiting ones, publishes them through the account's social client and records the
    /// outcome in the row's Status and Reason, so a published post is not published again.
    /// </summary>
    public class SPDataManager : IDisposable
    {
        public const int RStatusWaiting = 0;
        public const int RStatusPosted = 1;
        public const int RStatusFailed = 2;
        private const int RPostTimeout = 60000;

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static SPDataManager _instance;

        public static SPDataManager Instance
        {
            get { return _instance ?? (_instance = new SPDataManager()); }
        }

        public event EventHandler OnScheduledPostChanged;

        /// <summary>The posts that still wait for at least one account, earliest first.</summary>
        public ObservableCollection<ScheduledPostDataViewModel> AllPosts
        {
            get
            {
                using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
                {
                    var posts = WaitingPosts(dataStore.PostInfoes.Include("ScheduledPosts")).ToList();
                    return new ObservableCollection<ScheduledPostDataViewModel>(posts.Select(p =>
                        new ScheduledPostDataViewModel((int)p.Id, p.Message, p.TimeToPost,
                            String.Join(", ", p.ScheduledPosts.Select(s => s.AccountType)))));
                }
            }
        }

        public List<PostInfo> GetNextTimePost()
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return WaitingPosts(dataStore.PostInfoes).ToList();
            }
        }

        public List<ScheduledPost> GetAllPostAccounts_SQL(PostInfo post)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.ScheduledPosts.Where(s => s.PostInfo.Id == post.Id).ToList();
            }
        }

        /// <summary>Publishes the posts now, to each of their accounts that still waits.</summary>
        public void ImmediatelyPost(List<int> postIds)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var id in postIds)
                {
                    long postId = id;
                    var post = dataStore.PostInfoes.Include("ScheduledPosts").FirstOrDefault(p => p.Id == postId);
                    if (post == null)
                    {
                        continue;
                    }
                    foreach (var account in post.ScheduledPosts.Where(s => s.Status == RStatusWaiting))
                    {
                        string error = Publish(account.AccountType, post);
                        account.Status = error == null ? RStatusPosted : RStatusFailed;
                        account.Reason = error ?? "There is no errors";
                    }
                }
                dataStore.SaveChanges();
            }
            RaiseChanged();
        }

        public void DeletePostFromDB(List<int> postIds)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var id in postIds)
                {
                    long postId = id;
                    var post = dataStore.PostInfoes.Include("ScheduledPosts").FirstOrDefault(p => p.Id == postId);
                    if (post == null)
                    {
                        continue;
                    }
                    foreach (var account in post.ScheduledPosts.ToList())
                    {
                        dataStore.DeleteObject(account);
                    }
                    dataStore.DeleteObject(post);
                }
                dataStore.SaveChanges();
            }
            RaiseChanged();
        }

        public void Dispose()
        {
            if (_instance == this)
            {
                _instance = null;
            }
        }

        private static IQueryable<PostInfo> WaitingPosts(IQueryable<PostInfo> posts)
        {
            return posts
                .Where(p => p.ScheduledPosts.Any(s => s.Status == RStatusWaiting))
                .OrderBy(p => p.TimeToPost);
        }

        /// <summary>Posts the message through the client of the account type; returns the error, or null.</summary>
        private static string Publish(string accountType, PostInfo post)
        {
            try
            {
                switch ((accountType ?? String.Empty).ToLower())
                {
                    case "twitter":
                        return PostThrough(TwitterManager.Instance, post);
                    case "linkedin":
                        return PostThrough(ProviderFactory.LinkedinTimelineProvider, post);
                    default:
                        return String.Format("No client posts to {0}", accountType);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                return ex.Message;
            }
        }

        private static string PostThrough(ITwitterManager twitter, PostInfo post)
        {
            if (!twitter.Connected)
            {
                return "The account is not signed in";
            }
            bool posted = false;
            var done = new ManualResetEvent(false);
            twitter.PostToSocialNetwork(post.Message, new SocialPostParameters(), result =>
            {
                posted = result;
                done.Set();
            });
            if (!done.WaitOne(RPostTimeout))
            {
                return "The post timed out";
            }
            return posted ? null : "The network refused the post";
        }

        private static string PostThrough(LinkedinTimelineProvider linkedIn, PostInfo post)
        {
            var account = linkedIn.TimelineAccounts.FirstOrDefault(a => a.Enabled);
            if (account == null)
            {
                return "The account is not signed in";
            }
            var manager = (LinkedInSocialManager)linkedIn.Manager;
            return manager.Post(new AccessToken(account.AccessToken, account.SecretToken, account.ID), post.Message) ? null : "The network refused the post";
        }

        private void RaiseChanged()
        {
            OnScheduledPostChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
