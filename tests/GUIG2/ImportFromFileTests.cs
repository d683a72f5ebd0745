using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataStore.Operations;
using ElleLia.Enums;
using GUI.Forms;
using GUI.Import;
using Xunit;

namespace Tests.GUIG2
{
    /// <summary>
    /// The contact import from a tab-separated file: the file's lines go through the field-matching wizard,
    /// the category is chosen in its dialog (answered on screen, Xvfb) and the contacts end up in the store.
    /// </summary>
    [Collection("DataStore")]
    public class ImportFromFileTests
    {
        [Fact]
        public void ImportFromFile_ContactsEndUpInTheChosenCategory()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "First Name\tLast Name\tEmail Address0\tMobile0", "Ann\t" + tag + "\tann@" + tag + "\t+100", "Bob\t" + tag + "\t\t+200" });
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmImportedCategory>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    timer.Stop();
                    dialog.Controls.Find("cbxCategories", true).Single().Text = "Imported " + tag;
                    ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                }
            };
            try
            {
                timer.Start();
                new ContactListImportExport().ExtendedImport(file);

                var ann = ContactListMethods.Instance.GetContactsWithEmail("ann@" + tag).Single();
                Assert.Equal("Ann " + tag, ann.Display_Name);
                var category = ContactListMethods.Instance.GetCategoryByName("Imported " + tag, StringComparison.Ordinal);
                var bob = ContactListMethods.Instance.GetContactsFromCategory(category.Id, true).Single(c => c.First_Name == "Bob");
                Assert.Equal("+200", bob.Buddies.Single(b => b.Buddy_Types.Id == (long)BuddyType.MobilePhone).buddy1);
            }
            finally
            {
                timer.Dispose();
                File.Delete(file);
            }
        }
    }
}
