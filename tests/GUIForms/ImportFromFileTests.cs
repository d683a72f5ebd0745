using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataStore.Operations;
using ElleLia.Enums;
using GUI.Forms;
using GUI.Import;
using Tools.Base.GUI;
using Xunit;

namespace Tests.GUIForms
{
    /// <summary>
    /// The contact import from a tab-separated file: the file's lines go through the field-matching wizard,
    /// the category is chosen in its dialog (answered on screen, Xvfb) and the contacts end up in the store.
    /// </summary>
    [Collection("DataStore")]
    public class ImportFromFileTests
    {
        /// <summary>Imports the file through the client's import, answering the category dialog with the category and a replace question with No; gives the questions asked.</summary>
        private static int Import(string file, string category)
        {
            var asked = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmImportedCategory>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    dialog.Controls.Find("cbxCategories", true).Single().Text = category;
                    ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                }
                var question = Application.OpenForms.OfType<MessageBoxEx>().FirstOrDefault(f => f.Visible);
                if (question != null)
                {
                    asked++;
                    question.DialogResult = DialogResult.No;
                }
            };
            try
            {
                timer.Start();
                new ContactListImportExport().ExtendedImport(file);
                return asked;
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void ImportFromFile_ContactsEndUpInTheChosenCategory()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "First Name\tLast Name\tEmail Address0\tMobile0", "Ann\t" + tag + "\tann@" + tag + "\t+100", "Bob\t" + tag + "\t\t+200" });
            try
            {
                Import(file, "Imported " + tag);

                var ann = ContactListMethods.Instance.GetContactsWithEmail("ann@" + tag).Single();
                Assert.Equal("Ann " + tag, ann.Display_Name);
                var category = ContactListMethods.Instance.GetCategoryByName("Imported " + tag, StringComparison.Ordinal);
                var bob = ContactListMethods.Instance.GetContactsFromCategory(category.Id, true).Single(c => c.First_Name == "Bob");
                Assert.Equal("+200", bob.Buddies.Single(b => b.Buddy_Types.Id == (long)BuddyType.MobilePhone).buddy1);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportingTheSameFileAgain_AsksBeforeAddingItsContactsTwice()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var file = Path.GetTempFileName();
            // Cid's XMPP address is also his e-mail, Emil's is not: both are looked up where the import stores them.
            File.WriteAllLines(file, new[] { "First Name\tExtensible Messaging and Presence Protocol0\tEmail Address0", "Cid\tcid@" + tag + "\tcid@" + tag, "Emil\temil.s@" + tag + "\temil@" + tag });
            try
            {
                Assert.Equal(0, Import(file, "Imported " + tag));
                Assert.Equal(2, Import(file, "Imported " + tag));

                Assert.Single(ContactListMethods.Instance.GetContactsWithEmail("cid@" + tag));
                Assert.Single(ContactListMethods.Instance.GetContactsWithEmail("emil@" + tag));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
