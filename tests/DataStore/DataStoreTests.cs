using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DataStore;
using DataStore.Operations;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.Enums;
using Xunit;

namespace Tests.DataStore
{
    /// <summary>
    /// Points the user's data folder at a temp folder, where ApplicationFolders copies the seed
    /// database (made from DB/ObvoRia.sql by the build) as on the program's first start.
    /// </summary>
    public sealed class StoreFixture
    {
        public string DbPath { get; }

        public StoreFixture()
        {
            var folder = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (folder == null || !folder.StartsWith(Path.GetTempPath()))
            {
                folder = Path.Combine(Path.GetTempPath(), "DataStoreTests-" + Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            }
            if (!ApplicationFolders.DBPath.StartsWith(folder))
            {
                throw new InvalidOperationException("The store would not use the temp folder.");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ApplicationFolders.DBPath));
            string path;
            if (!ApplicationFolders.CheckAndCreateDB(out path))
            {
                throw new InvalidOperationException("The seed database was not copied.");
            }
            DbPath = path;
        }
    }

    [CollectionDefinition("DataStore")]
    public class StoreCollection : ICollectionFixture<StoreFixture>
    {
    }

    [Collection("DataStore")]
    public class DataStoreTests
    {
        private readonly StoreFixture _fixture;
        private readonly ContactListMethods _storage = ContactListMethods.Instance;
        private readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public DataStoreTests(StoreFixture fixture)
        {
            _fixture = fixture;
        }

        private static ContactImportInformation Info(params string[] pairs)
        {
            var info = new Dictionary<string, string>();
            for (var i = 0; i < pairs.Length; i += 2)
            {
                info.Add(pairs[i], pairs[i + 1]);
            }
            return new ContactImportInformation(info, null);
        }

        private Contact AddContact(string first, string buddy, params string[] pairs)
        {
            var info = Info(new[] { "FirstName", first, "LastName", _tag }.Concat(pairs).ToArray());
            return _storage.AddContact(info, buddy, BuddyType.XMPP, "Friends " + _tag);
        }

        private static IEnumerable<DataRow> Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>();
        }

        [Fact]
        public void ContactsCategoriesAndBuddiesAreAddedAndFound()
        {
            var contact = AddContact("Ann", "ann" + _tag, "Email", "ann@" + _tag, "MobilePhone", "+1 555 010");

            var found = _storage.GetContactById(contact.Id);
            Assert.Equal("Ann " + _tag, found.Display_Name);
            Assert.Equal("Friends " + _tag, found.Category.Category_Title);
            Assert.Equal((long)CategoryType.local, found.Category.Categories_Type.id);
            Assert.Equal(3, found.Buddies.Count);
            Assert.True(_storage.IsCategoryExist("FRIENDS " + _tag));
            Assert.Equal(contact.Id, _storage.GetBuddy("ann" + _tag, BuddyType.XMPP, true).Contact.Id);
            Assert.Equal(contact.Id, _storage.GetContactsWithEmail("ann@" + _tag).Single().Id);

            Assert.True(_storage.IsNeedToSaveHistory(-1));
            Assert.True(_storage.IsNeedToSaveHistory(contact.Id));
            _storage.SaveContactHistory(contact.Id, false);
            Assert.False(_storage.IsNeedToSaveHistory(contact.Id));
        }

        [Fact]
        public void HistoryIsAddedReadAndRemoved()
        {
            var history = _storage.HistoryMap;
            var remote = "remote" + _tag;
            var id = history.AddIM("me", "XMPP", remote, 0, DateTime.Now, "IN", "hello");

            var row = Rows(history.GetHistory("IM", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1))).Single(r => (string)r["Number"] == remote);
            Assert.Equal("hello", row["Text"]);
            Assert.Equal("XMPP", row["Account_Type"]);

            history.RemoveHistory(id);
            Assert.DoesNotContain(Rows(history.GetHistory("IM", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1))), r => (string)r["Number"] == remote);
        }

        [Fact]
        public void GroupChatIsKept()
        {
            var gchat = _storage.GChatHistoryMap;
            var id = gchat.CreateCurrentGroupChatHistory("Team " + _tag, Guid.Empty);
            gchat.SaveCurrentGroupChatParticipant(id, "Bob", "bob@" + _tag, "XMPP", false);
            gchat.SaveGChatMessage(id, "bob@" + _tag, "<Bob>: hi all", DateTime.Now, false);
            gchat.SaveGChatMessage(id, null, "hello Bob", DateTime.Now, true);

            var messages = Rows(gchat.GetCorrespondenceHistory(id)).Select(r => r["DisplayName"] + ":" + r["Message"]).ToList();
            Assert.Equal(new[] { "Bob:hi all", ":hello Bob" }, messages);
            Assert.Contains(gchat.GetGroupChatNames(), n => n.Name == "Team " + _tag);
        }

        [Fact]
        public void ContactsAreResolvedByPhoneAndChatAddress()
        {
            var contact = AddContact("Cy", "cy" + _tag, "MobilePhone", "+49 (171) 555-1234");

            Assert.Equal("Cy " + _tag, _storage.ContactResolver.ResolveNameByPhoneNumber("01715551234"));
            var resolved = _storage.BuddyResolver.ResolveContactForChat("cy" + _tag + "/home", "XMPP");
            Assert.Equal(contact.Id, resolved.ContactId);
            Assert.Null(_storage.BuddyResolver.ResolveContactForChat("nobody" + _tag, "XMPP"));
        }

        [Fact]
        public void MergingMovesBuddiesAndHistoryAndRemovesTheSource()
        {
            var source = AddContact("Dee", "dee" + _tag, "Company", "Acme");
            var dest = AddContact("Dee2", "dee2" + _tag);
            _storage.HistoryMap.AddIM("me", "XMPP", "dee" + _tag, source.Id, DateTime.Now, "IN", "before merge");

            _storage.MergeContacts.MergeContacts(_storage.GetContactById(source.Id), _storage.GetContactById(dest.Id), null);

            Assert.Null(_storage.GetContactById(source.Id));
            var merged = _storage.GetContactById(dest.Id);
            Assert.Equal("Acme", merged.Company);
            Assert.Equal(new[] { "dee" + _tag, "dee2" + _tag }.OrderBy(b => b), merged.Buddies.Select(b => b.buddy1).OrderBy(b => b));
            Assert.Equal("before merge", Rows(_storage.HistoryMap.GetHistoryForContact(dest.Id)).Single()["Text"]);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RemovingAContactDeletesItsHistoryOnlyWhenAsked(bool delete)
        {
            var contact = AddContact("Eve", "eve" + _tag);
            var historyId = _storage.HistoryMap.AddIM("me", "XMPP", "eve" + _tag, contact.Id, DateTime.Now, "IN", "kept?");
            global::DataStore.Events.Delegates.EventContactHasHistory answer = (sender, c, apply) => apply.Delete = delete;
            _storage.ContactHasHistoryEvent += answer;
            try
            {
                _storage.RemoveContacts(new[] { contact.Id });
            }
            finally
            {
                _storage.ContactHasHistoryEvent -= answer;
            }

            Assert.Null(_storage.GetContactById(contact.Id));
            var rows = Rows(_storage.HistoryMap.GetHistory("IM", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1))).Where(r => (string)r["Number"] == "eve" + _tag).ToList();
            Assert.Equal(delete ? 0 : 1, rows.Count);
            Assert.True(delete || rows[0]["Contact_Id"] is DBNull);
        }

        [Fact]
        public void AContactWithoutNamesOrBuddyFromTheDetailsFormIsStored()
        {
            var details = new GUI.WPF.ContactDetails.ViewModel.ContactDetailsViewModel();

            details.AddContact();

            Assert.False(details.IsNewContact);
        }

        [Fact]
        public void TheSeedDatabaseNeedsNoConversion()
        {
            Func<string> schema = () =>
            {
                using (var connection = new SQLiteConnection("data source=" + _fixture.DbPath + ";enlist=false"))
                {
                    connection.Open();
                    var command = new SQLiteCommand("SELECT group_concat(sql) FROM sqlite_master; ", connection);
                    var types = new SQLiteCommand("SELECT group_concat(Buddy_Type_Title) FROM Buddy_Types", connection);
                    return command.ExecuteScalar() + "|" + types.ExecuteScalar();
                }
            };
            var before = schema();

            new ConverterToNewDatabase().ConvertDB();

            Assert.Equal(before, schema());
        }
    }
}
