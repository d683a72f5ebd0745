using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarviDex.Objects;
using GUI.Forms;
using GUI.Import;
using Xunit;

namespace Tests.GUIG2
{
    /// <summary>
    /// Choosing the SIP account a call goes out through (the dialog MainWindow opens when several are enabled),
    /// and the CSV contact import reading a file into the field-matching wizard.
    /// </summary>
    public class SipAccountAndImportTests
    {
        [Fact]
        public void SelectSipNumber_Ok_GivesTheChosenAccountAddress()
        {
            var accounts = new List<TorbeLioSip>
            {
                new TorbeLioSip { Name = "Office", UserID = "100", Host = "127.0.0.1" },
                new TorbeLioSip { Name = "Home", UserID = "200", Host = "localhost" }
            };
            using (var form = new SelectSipNumberForm(accounts))
            {
                form.Show();
                var list = form.Controls.OfType<ListBox>().Single();
                list.SelectedIndex = 1;
                ((Button)form.AcceptButton).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("200@localhost", form.SelectedSipNumber.AccountSid);
            }
        }

        [Fact]
        public void ExtendedImport_HandsTheFileLinesToTheWizard()
        {
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "Display_Name\tMobile_Phone", "Ann\t+100", "Bob\t+200" });
            try
            {
                var importer = new ContactListImportExport();
                List<string> shown = null;
                importer.OnShowWizard += lines => shown = lines;

                importer.ExtendedImport(file);

                Assert.Equal(new[] { "Display_Name\tMobile_Phone", "Ann\t+100", "Bob\t+200" }, shown);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
