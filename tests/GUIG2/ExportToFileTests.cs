using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GUI.Forms;
using GUI.Import;
using Xunit;

namespace Tests.GUIG2
{
    /// <summary>
    /// The contact export as the settings window's Export button starts it: its save dialog is answered on screen (Xvfb)
    /// with the file, and the export's progress window closes when the file is written.
    /// </summary>
    [Collection("DataStore")]
    public class ExportToFileTests
    {
        [Fact]
        public void Export_ClosesItsProgress_AndASecondExportWritesItsFile()
        {
            // The Export button runs on the UI thread, whose context takes the worker's completion; xunit's own does not.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null);
                if (dialog != null)
                {
                    dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "GWContacts.csv").Text = file;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
            };
            try
            {
                timer.Start();
                for (var i = 0; i < 2; i++)
                {
                    new ContactListImportExport().ExportContacts();
                    var watch = Stopwatch.StartNew();
                    while (Application.OpenForms.OfType<ProgressForm>().Any(f => f.Visible) && watch.ElapsedMilliseconds < 10000)
                    {
                        Application.DoEvents();
                    }
                    Assert.False(Application.OpenForms.OfType<ProgressForm>().Any(f => f.Visible));
                    Assert.NotEmpty(File.ReadAllText(file));
                    File.Delete(file);
                }
            }
            finally
            {
                timer.Dispose();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
