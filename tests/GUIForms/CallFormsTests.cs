using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GarviDex.Objects;
using GUI.Forms;
using Xunit;

namespace Tests.GUIForms
{
    /// <summary>
    /// Choosing the SIP account a call goes out through (the dialog MainWindow opens when several are enabled),
    /// and the make-call dialog, whose phone list box is a licensed control: in free mode it is refused.
    /// </summary>
    public class CallFormsTests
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
        public void MakeCall_FreeMode_TheFormIsRefusedByTheLicence()
        {
            var phones = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("555", "Office") };

            var error = Assert.ThrowsAny<Exception>(() => new MakeCallForm("Bob", phones));

            Assert.IsType<LicenseException>(error.InnerException);
        }
    }
}