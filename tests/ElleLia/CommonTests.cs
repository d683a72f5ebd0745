using System;
using System.IO;
using System.Linq;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.EventBroker;
using Xunit;

namespace Tests.ElleLia
{
    public class CommonTests
    {
        [Fact]
        public void ApplicationFoldersBuildPathsOfThisSystem()
        {
            // The data folder follows the environment (the store's tests point it elsewhere).
            string user = Path.Combine("RalreLix", "Komnicator");

            Assert.EndsWith(Path.Combine(user, "DB", "ObvoRia.db3"), ApplicationFolders.DBPath);
            Assert.EndsWith(Path.Combine(user, "KomnicatorRestarter.exe"), ApplicationFolders.RestarterFolder);
            Assert.True(Directory.Exists(UsersSystemFolders.Instance.PathUsersFolder));
        }

        [Fact]
        public void FolderAccessFindsAWritableFolder()
        {
            string folder = Path.GetTempPath();

            ApplicationFolders.FolderAccess access = ApplicationFolders.GetFolderAccess(null, folder);

            Assert.True(access.CanRead && access.CanWrite);
            Assert.Equal(folder, access.Folder);
        }

        [Fact]
        public void EventBrokerHandsMessagesToSubscribersOnly()
        {
            int received = 0;
            EventHandler<OpenCallsWindowRequest> handler = (sender, e) => received++;

            EventBroker<OpenCallsWindowRequest>.Events += handler;
            EventBroker<OpenCallsWindowRequest>.DoEvent(this, new OpenCallsWindowRequest());
            EventBroker<OpenCallsWindowRequest>.Events -= handler;
            EventBroker<OpenCallsWindowRequest>.DoEvent(this, new OpenCallsWindowRequest());

            Assert.Equal(1, received);
        }

        [Fact]
        public void AddressLosesIllegalSymbolsButKeepsItsDomain()
        {
            Assert.Equal("+4930123456@sip.example.org", ContactUtility.GetAdressWithoutIllegalSymbols("+49 (30) 123-456@sip.example.org"));
            Assert.Equal("0301234", ContactUtility.GetAdressWithoutIllegalSymbols("030 12 34"));
        }

        [Theory]
        [InlineData("bob@corp.example", "corp.example", "alice", true)]
        [InlineData("bob@other.example", "corp.example", "alice", false)]
        [InlineData("bob@other.example", "gmail.com", "alice", true)]
        [InlineData("bob", "corp.example", "alice", true)]
        public void BuddyIsInTheAccountDomain(string buddy, string domain, string account, bool expected)
        {
            Assert.Equal(expected, ContactUtility.IsBuddyAndAccountInSameDomain(buddy, domain, account));
        }

        [Fact]
        public void CountryPhoneCodesLoadFromTheEmbeddedTable()
        {
            var codes = CountryPhoneCodesUtils.CountryPhoneCodeCollection;

            Assert.Contains(codes, c => c.PhoneCode == "0049");
            Assert.True(string.IsNullOrEmpty(codes.Last().PhoneCode));
        }

        [Fact]
        public void NumbersWithMoreThanOneDomainAreInvalid()
        {
            Assert.True(CallsHelper.IsValidNumber("123@pbx.example"));
            Assert.False(CallsHelper.IsValidNumber("123@pbx@example"));
        }

        [Fact]
        public void XmppBuddiesAreSortedByService()
        {
            Assert.Equal(BuddyType.Facebook, XmppDomainNames.GetSubXmppBuddyType(BuddyType.XMPP, "-1@chat.facebook.com"));
            Assert.Equal(BuddyType.GoogleTalk, BuddyTypeConverter.SetUpBuddyType(BuddyType.XMPP, "bob@gmail.com"));
            Assert.Equal(BuddyType.XMPP, XmppDomainNames.GetSubXmppBuddyType(BuddyType.XMPP, "bob@jabber.example"));
            Assert.Equal(BuddyType.SIP, XmppDomainNames.GetSubXmppBuddyType(BuddyType.SIP, "bob@gmail.com"));
        }

        [Fact]
        public void PresenceIsStoredAsTheDatabaseNumber()
        {
            Assert.Equal(2, BuddyTypeConverter.ToInt64FromEnuBuddyStatus(EnuBuddyStatus.OFFLINE));
            Assert.Equal(2, BuddyTypeConverter.ToInt64FromEnuBuddyStatus(EnuBuddyStatus.INVISIBLE));
            Assert.Equal(5, BuddyTypeConverter.ToInt64FromEnuBuddyStatus(EnuBuddyStatus.DND));
        }
    }
}
