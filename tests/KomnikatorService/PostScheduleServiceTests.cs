using System;
using System.IO;
using System.Reflection;
using ElleLia.Common;
using KomnikatorService;
using Xunit;

namespace Tests.KomnikatorService
{
    public class PostScheduleServiceTests
    {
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
            var searcher = typeof(UsersSystemFolders).GetField("_userFolderSearcher", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(UsersSystemFolders.Instance);
            var folder = typeof(UserFolderSearcher).GetField("_commonUserFolder", BindingFlags.Instance | BindingFlags.NonPublic);
            var profiles = folder.GetValue(searcher);
            folder.SetValue(searcher, Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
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
    }
}
