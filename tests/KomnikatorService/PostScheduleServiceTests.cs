using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using DataStore;
using ElleLia.Common;
using GUI.Infrastructure;
using GUI.Infrastructure.SystemStatistic;
using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
using KomnikatorService;
using Xunit;

namespace Tests.KomnikatorService
{
    [Collection("DataStore")]
    public class PostScheduleServiceTests
    {
        public PostScheduleServiceTests(Tests.DataStore.StoreFixture fixture)
        {
        }

        private class Service : PostScheduleService
        {
            public void Start() { OnStart(new string[0]); }

            public void Tick() { CheckUsersForScheduledPosts(null, null); }

            public void Halt() { OnStop(); }
        }

        // The users' profiles folder the service searches is gone: listing the users fails inside the check.
        // (Instance first: the folders stay those of this user, where the other tests keep the store.)
        private static void WithoutTheUsersFolder(Action<Service> check)
        {
            WithTheUsersFolder(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), check);
        }

        private static void WithTheUsersFolder(string users, Action<Service> check)
        {
            var searcher = typeof(UsersSystemFolders).GetField("_userFolderSearcher", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(UsersSystemFolders.Instance);
            var folder = typeof(UserFolderSearcher).GetField("_commonUserFolder", BindingFlags.Instance | BindingFlags.NonPublic);
            var profiles = folder.GetValue(searcher);
            folder.SetValue(searcher, users);
            var service = new Service();
            service.Start();
            try
            {
                check(service);
            }
            finally
            {
                folder.SetValue(searcher, profiles);
                service.Halt();
            }
        }

        [Fact]
        public void TheTimerIsArmedAgainAfterACheckThatFailed()
        {
            WithoutTheUsersFolder(service =>
            {
                Assert.ThrowsAny<IOException>(() => UsersSystemFolders.InstanceForService.UserNamesWithKomnicatorData);

                service.Tick();

                Assert.True(service.TimerStateForTesting);
            });
        }

        [Fact]
        public void ACheckEndingAfterTheStopLeavesTheTimerOff()
        {
            WithoutTheUsersFolder(service =>
            {
                service.Halt();
                service.Tick();

                Assert.False(service.TimerStateForTesting);
            });
        }

        [Fact]
        public void ACheckWhoseProfileIsInUseEndsAndArmsTheTimerAgain()
        {
            // One user with the client's data, and a post of this user's waiting for a later tick.
            var users = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var data = Path.Combine(users, "someone", "AppData", "Local", "RalreLix", "Komnicator");
            Directory.CreateDirectory(Path.Combine(data, "DB"));
            File.WriteAllText(Path.Combine(data, "DB", "ObvoRia.db3"), string.Empty);
            File.WriteAllText(Path.Combine(data, "Komnicator.xml"), string.Empty);
            PostInfo post;
            using (var store = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                post = PostInfo.CreatePostInfo(0, "later " + Guid.NewGuid(), string.Empty, DateTime.Now.AddHours(1), "public");
                var account = ScheduledPost.CreateScheduledPost(0, Guid.NewGuid().ToString(), SPDataManager.RStatusWaiting);
                account.AccountType = "Twitter";
                post.ScheduledPosts.Add(account);
                store.AddToPostInfoes(post);
                store.SaveChanges();
            }
            // The profile is not loaded yet, and its file is held open by another writer while the check loads it.
            var instance = typeof(GwtalkProfile).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic);
            var profiler = typeof(GwtalkProfile).GetField("Profiler", BindingFlags.Static | BindingFlags.NonPublic);
            var loaded = instance.GetValue(null);
            var loadedProfiler = profiler.GetValue(null);
            instance.SetValue(null, null);
            string profile;
            Assert.True(ApplicationFolders.GetProfilePath(out profile));
            try
            {
                WithTheUsersFolder(users, service =>
                {
                    using (new FileStream(profile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        var tick = new Thread(service.Tick) { IsBackground = true };
                        tick.Start();

                        Assert.True(tick.Join(TimeSpan.FromSeconds(30)));
                    }
                    Assert.True(service.TimerStateForTesting);
                });
            }
            finally
            {
                var halfLoaded = instance.GetValue(null);
                if (halfLoaded != null)
                {
                    var wpfBound = typeof(GwtalkProfile).GetMethod("OnTokenStatusChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                    Statistican.Instance.TokenStatusChanged -= (EventHandler<TokenStatus>)Delegate.CreateDelegate(typeof(EventHandler<TokenStatus>), halfLoaded, wpfBound);
                }
                instance.SetValue(null, loaded);
                profiler.SetValue(null, loadedProfiler);
                SPDataManager.Instance.DeletePostFromDB(new List<int> { (int)post.Id });
            }
        }
    }
}
