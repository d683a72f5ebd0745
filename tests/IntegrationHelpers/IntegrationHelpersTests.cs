using System;
using System.Collections.Generic;
using System.Linq;
using DataStore;
using DataStore.Operations;
using ElleLia.Abstract;
using BuddyType = ElleLia.Enums.BuddyType;
using IntegrationHelpers;
using IntegrationHelpers.ViewModel;
using Xunit;

namespace Tests.IntegrationHelpers
{
    public class IntegrationHelpersTests
    {
        [Fact]
        public void CommandArgsQuoteNumberAndContact()
        {
            Assert.Equal("-phoneto=\"+41 44\" -contactId=\"7\"", CommandArgs.CallArgs("+41 44", 7));
            Assert.Equal("-phoneto=\"123\" -contactId=\"-1\"  -skype", CommandArgs.CallArgs("123", skype: true));
            Assert.Equal("-sendsms=\"0791\" -contactId=\"-1\"", CommandArgs.SMSArgs("0791"));
        }

        [Fact]
        public void PhoneParserPrefersNumberThenAddressAndRejectsEmptyInput()
        {
            Assert.Equal("+41791234567", PhoneParser.TryParseNumber("call me on +41791234567 today"));
            Assert.Equal("ann@sip.example.org", PhoneParser.TryParseNumber("Ann <ann@sip.example.org>"));
            Assert.Equal(string.Empty, PhoneParser.TryParseNumber("no number here"));
            Assert.Throws<Exception>(() => PhoneParser.TryParseNumber(""));
        }

        [Fact]
        public void BuddyAndAccountDomainRules()
        {
            Assert.True(ContactUtility.IsBuddyAndAccountInSameDomain("0041791234", "example.org", "me"));
            Assert.True(ContactUtility.IsBuddyAndAccountInSameDomain("ann@other.org", "gmail.com", "me"));
            Assert.True(ContactUtility.IsBuddyAndAccountInSameDomain("ann@Example.org", "example.org", "me"));
            Assert.False(ContactUtility.IsBuddyAndAccountInSameDomain("ann@phone.ralrelix.ch", "phone.ralrelix.ch", "me"));
            Assert.True(ContactUtility.IsBuddyAndAccountInSameDomain("0006123@x.org", "y.org", "0006999"));
            Assert.False(ContactUtility.IsBuddyAndAccountInSameDomain("ann@other.org", "example.org", "me"));
            Assert.Equal("0041443@sip.example.org", ContactUtility.GetAdressWithoutIllegalSymbols("(0041) 44-3@sip.example.org"));
        }

        [Fact]
        public void SelectorGroupsPhonesByTitleAndChecksTheFirst()
        {
            var selector = new ContactSelectorViewModel();
            selector.AddContact(new ContactInfo { GroupTitle = "Work / Ann", ContactId = 1, Phones = { new Phone("111", "Mobile"), new Phone("222", "Office") } });
            selector.AddContact(new ContactInfo { GroupTitle = "work / ann", ContactId = 2, Phones = { new Phone("333", "Home") } });

            var group = Assert.Single(selector.Groups);
            Assert.Equal(new[] { "111 (Mobile)", "222 (Office)", "333 (Home)" }, group.Contacts.Select(p => p.Tittle));
            Assert.Same(group.Contacts[0], selector.SelectedPhone);

            group.Contacts[2].IsChecked = true;
            Assert.Equal(2, selector.SelectedPhone.ContactID);
            Assert.Equal("333", selector.SelectedPhone.PhoneNumber);
        }
    }

    [Collection("DataStore")]
    public class ContactSearchTests
    {
        public ContactSearchTests(Tests.DataStore.StoreFixture fixture)
        {
        }

        [Fact]
        public void SearchByEmailKeepsNumbersForTheActionAndDropsRepeats()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var email = "ann@" + tag + ".org";
            var storage = ContactListMethods.Instance;
            foreach (var first in new[] { "Ann", "Anna" })
            {
                var info = new Dictionary<string, string> { { "FirstName", first }, { "LastName", tag }, { "Email", email }, { "MobilePhone", "+41 79 555" } };
                storage.AddContact(new ContactImportInformation(info, null), "sip" + first + "@" + tag, BuddyType.SIP, "Search " + tag);
            }

            bool notFound;
            var contacts = new Contacts();
            var calls = contacts.GetContactsByPatern(email, SearchField.EMail, false, DoKomnicator.Call, out notFound);
            Assert.False(notFound);
            Assert.Equal(2, calls.Count);
            Assert.All(calls, c => Assert.Equal(2, c.Phones.Count));

            var sms = contacts.GetContactsByPatern(email, SearchField.EMail, true, DoKomnicator.Sms, out notFound);
            Assert.Equal("+41 79 555", sms.Single().Phones.Single().PhoneNumber);

            Assert.Empty(contacts.GetContactsByPatern("nobody@" + tag, SearchField.EMail, false, DoKomnicator.Call, out notFound));
            Assert.True(notFound);
        }
    }
}
