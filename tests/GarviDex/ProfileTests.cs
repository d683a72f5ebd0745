using System;
using System.IO;
using System.Net;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using ElleLia.Enums;
using GarviDex;
using GarviDex.Common;
using GarviDex.DataSource;
using GarviDex.Objects;
using GarviDex.Service;
using LibPurpleObject;
using Xunit;

namespace Tests.GarviDex
{
    public class ProfileTests
    {
        private static TorbeLioManager FilledProfile()
        {
            var profile = new TorbeLioManager { FullName = "Anna Muster", USN = 7 };
            profile.App.FileTransferPath = "/tmp/in";
            profile.App.SearchDelay = 300;
            profile.IM.Host = "jabber.example";
            profile.IM.UserID = "anna";
            profile.IM.Password = "imsecret";
            profile.ImList.Add(new TorbeLioIM { Host = "xmpp.example", UserID = "anna2", Port = 5223 });
            profile.Sip.Add(new TorbeLioSip { Name = "Office", Host = "sip.example", UserID = "100", Password = "sipsecret", IsDefault = true, Enabled = true });
            profile.SkypeAccounts.Add(new TorbeLioSkype { UserID = "anna.skype", Password = "sk" });
            profile.Synchronization.CloudImSynchInterval = 12;
            profile.ActiveProfile.AudioVideo.HeadsetSpeaker = "USB Headset";
            return profile;
        }

        private static void AssertSameProfile(TorbeLioManager loaded)
        {
            Assert.Equal("Anna Muster", loaded.FullName);
            Assert.Equal("/tmp/in", loaded.App.FileTransferPath);
            Assert.Equal(300, loaded.App.SearchDelay);
            Assert.Equal("imsecret", loaded.IM.Password);
            Assert.Equal(5223, Assert.Single(loaded.ImList).Port);
            TorbeLioSip sip = Assert.Single(loaded.Sip);
            Assert.Equal("sipsecret", sip.Password);
            Assert.Same(sip, loaded.GetDefaultSip());
            Assert.Equal("sk", Assert.Single(loaded.SkypeAccounts).Password);
            Assert.Equal(12, loaded.Synchronization.CloudImSynchInterval);
            Assert.Equal("USB Headset", loaded.ActiveProfile.AudioVideo.HeadsetSpeaker);
        }

        [Fact]
        public void SavedProfileLoadsBackAsTheProgramReadsIt()
        {
            string path = Path.GetTempFileName();
            try
            {
                FilledProfile().SaveProfiler(path);

                // the way the GUI's profile loader reads the file
                var loaded = new TorbeLioManager();
                using (var fs = new FileStream(path, FileMode.OpenOrCreate))
                {
                    var datasource = new DataSourceXML { ElementName = "GWTalk", XMLStream = fs };
                    datasource.LoadObject(loaded);
                }

                AssertSameProfile(loaded);
                Assert.Equal(7, loaded.USN);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FirstStartWithoutProfileFileGivesASavableEmptyProfile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                var profile = new TorbeLioManager();
                using (var fs = new FileStream(path, FileMode.OpenOrCreate))
                {
                    new DataSourceXML { ElementName = "GWTalk", XMLStream = fs }.LoadObject(profile);
                }

                Assert.True(profile.NeedCreateNewProfile);
                Assert.NotNull(profile.ActiveProfile.AudioVideo);
                Assert.True(profile.App.ShowHistory);
                profile.SaveProfiler(path);
                Assert.Contains("<GWTalk>", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ProfileSurvivesTheSyncServiceConversion()
        {
            GwtalkProfileSet set = ProfileConverter.GetGwtalkProfileSet(FilledProfile());

            AssertSameProfile(ProfileConverter.GetTorbeLioManager(set));
        }

        [Fact]
        public void ProfileWithoutExchangeExtrasGoesBackToTheSyncService()
        {
            GwtalkProfileSet set = ProfileConverter.GetGwtalkProfileSet(FilledProfile());
            set.ExAdditional = null;

            GwtalkProfileSet back = ProfileConverter.GetGwtalkProfileSet(ProfileConverter.GetTorbeLioManager(set));

            Assert.Null(back.ExAdditional);
            AssertSameProfile(ProfileConverter.GetTorbeLioManager(back));
        }

        [Fact]
        public void PasswordIsSetOnceAndThenOnlyWithTheOldOne()
        {
            var profile = new TorbeLioManager();

            Assert.False(profile.CheckPassword("first"));
            Assert.True(profile.SetNewPassword("first", null));
            Assert.True(profile.CheckPassword("first"));
            Assert.False(profile.CheckPassword("First"));

            Assert.False(profile.SetNewPassword("second", "wrong"));
            Assert.True(profile.CheckPassword("first"));
            Assert.True(profile.SetNewPassword("second", "first"));
            Assert.True(profile.CheckPassword("second"));
        }

        [Fact]
        public void DuplicateAccountsAreRefused()
        {
            var profile = FilledProfile();

            Assert.False(FunctionsForAccount.IsImAccountCanBeAdd(profile, "XMPP.example", "someone"));
            Assert.True(FunctionsForAccount.IsImAccountCanBeAdd(profile, "other.example", "anna"));
            Assert.False(FunctionsForAccount.IsSkypeAccountCanBeAdd(profile, "second.skype"));
            Assert.NotNull(profile.GetProfileSip("100", "SIP.example"));
            Assert.Null(profile.GetProfileSip("101", "sip.example"));

            profile.NovellAccounts.Add(new TorbeLioIM { Host = "phone.provider-ch.example", UserID = "2318-a" });
            Assert.True(FunctionsForAccount.IsNovellAccountCanBeAdd(profile, "phone.provider-ch.example", "0006-b"));
            Assert.False(FunctionsForAccount.IsNovellAccountCanBeAdd(profile, "phone.provider-ch.example", "2318-b"));
        }

        [Fact]
        public void NovellAccountIsRefusedWhenALaterAccountOfTheDomainConflicts()
        {
            var profile = FilledProfile();
            profile.NovellAccounts.Add(new TorbeLioIM { Host = "phone.provider-ch.example", UserID = "2318-a" });
            profile.NovellAccounts.Add(new TorbeLioIM { Host = "phone.provider-ch.example", UserID = "0006-a" });

            Assert.False(FunctionsForAccount.IsNovellAccountCanBeAdd(profile, "phone.provider-ch.example", "0006-b"));
        }

        [Fact]
        public void AimAccountWithAnotherCasePasswordIsNotTheProfilesAccount()
        {
            var profile = FilledProfile();
            profile.AIMAccounts.Add(new TorbeLioAIM { UserID = "anna.aim", Password = "Secret" });

            Assert.True(profile.IsAccountExist(new LibPurpleAccount("anna.aim", "Secret", "", 0, "", EnumLibPurpleProtocol.AIM), EnumLibPurpleProtocol.AIM));
            Assert.False(profile.IsAccountExist(new LibPurpleAccount("anna.aim", "secret", "", 0, "", EnumLibPurpleProtocol.AIM), EnumLibPurpleProtocol.AIM));
        }

        [Fact]
        public void ProfileWithoutProxySavesAndLoadsBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                var profile = FilledProfile();
                profile.Proxy = null;
                profile.SaveProfiler(path);

                var loaded = new TorbeLioManager();
                using (var fs = new FileStream(path, FileMode.OpenOrCreate))
                {
                    new DataSourceXML { ElementName = "GWTalk", XMLStream = fs }.LoadObject(loaded);
                }

                AssertSameProfile(loaded);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ProxyIsBuiltFromTheProfile()
        {
            var proxy = new TorbeLioProxy { Domain = "proxy.example", Port = "3128", UserName = "u", Password = "p", ProxyType = 1 };

            WebProxy web = ApplicationProxy.CreateProxy(proxy);
            Assert.Equal(new Uri("http://proxy.example:3128/"), web.Address);
            Assert.Equal("p", ((NetworkCredential)web.Credentials).Password);

            Proxy purple = ApplicationProxy.CreateProxyFromProfile(proxy);
            Assert.Equal(PurpleProxyType.PURPLE_PROXY_HTTP, purple.Type);
            Assert.Equal("proxy.example", purple.Host);
            Assert.Equal(3128, purple.Port);
            Assert.NotEqual(string.Empty, ApplicationProxy.CreateStringProxy(proxy));

            proxy.ProxyType = 0;
            Assert.Equal(PurpleProxyType.PURPLE_PROXY_NONE, ApplicationProxy.CreateProxyFromProfile(proxy).Type);
            Assert.Null(ApplicationProxy.CreateProxy(proxy).Address);
            Assert.Equal(string.Empty, ApplicationProxy.CreateStringProxy(proxy));

            proxy.ProxyType = 2;
            Assert.Throws<NotImplementedException>(() => ApplicationProxy.CreateProxyFromProfile(proxy));
        }
    }
}
