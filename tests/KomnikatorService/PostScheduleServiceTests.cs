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

        [Fact]
        public void TheTimerIsArmedAgainOnceACheckIsOver()
        {
            var service = new Service();
            service.Start();

            service.Tick();

            Assert.True(service.TimerStateForTesting);
            service.Halt();
        }
    }
}
