using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataStore;
using ElleLia.Common;
using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
using GUI.WPF.TimeLine.SchedulePost.ViewModel;
using Xunit;

namespace Tests.GUISocial
{
    [Collection("DataStore")]
    public class ScheduledPostsTests
    {
        public ScheduledPostsTests(Tests.DataStore.StoreFixture fixture)
        {
        }

        private static long AddPost(string accountType, DateTime timeToPost)
        {
            using (var store = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var post = PostInfo.CreatePostInfo(0, "scheduled " + Guid.NewGuid(), string.Empty, timeToPost, "public");
                var account = ScheduledPost.CreateScheduledPost(0, Guid.NewGuid().ToString(), SPDataManager.RStatusWaiting);
                account.AccountType = accountType;
                post.ScheduledPosts.Add(account);
                store.AddToPostInfoes(post);
                store.SaveChanges();
                return post.Id;
            }
        }

        [Fact]
        public void APostNoClientCanCarryIsRecordedAsFailedAndWaitsNoMore()
        {
            var id = AddPost("facebook", DateTime.Now.AddMinutes(-1));
            var manager = SPDataManager.Instance;
            var post = manager.GetNextTimePost().Single(p => p.Id == id);

            manager.ImmediatelyPost(new List<int> { (int)id });

            Assert.DoesNotContain(manager.GetNextTimePost(), p => p.Id == id);
            var account = manager.GetAllPostAccounts_SQL(post).Single();
            Assert.Equal(SPDataManager.RStatusFailed, account.Status);
            Assert.Contains("facebook", account.Reason);
        }

        [Fact]
        public void ADeletedPostIsNoLongerListed()
        {
            var id = AddPost("twitter", DateTime.Now.AddHours(1));
            Assert.Contains(SPDataManager.Instance.AllPosts, p => p.PostID == id);

            SPDataManager.Instance.DeletePostFromDB(new List<int> { (int)id });

            Assert.DoesNotContain(SPDataManager.Instance.AllPosts, p => p.PostID == id);
        }

        [Fact]
        public void TheScheduledPostsViewClosedWhileItLoadsLetsTheLoadEndQuietly()
        {
            var id = AddPost("twitter", DateTime.Now.AddHours(1));
            var viewModel = new ScheduledPostViewModel();
            viewModel.Dispose();

            for (int i = 0; i < 300 && viewModel.ScheduledPostsList == null; i++)
                System.Threading.Thread.Sleep(100);
            // The load's callback runs just after the list is set; it must not touch the disposed timer.
            System.Threading.Thread.Sleep(500);
            Assert.Contains(viewModel.ScheduledPostsList, p => p.PostID == id);
        }
    }
}
