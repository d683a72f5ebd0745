using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GUI.Forms;
using GUI.Import;
using Xunit;

namespace Tests.GUIForms
{
    /// <summary>
    /// The contact export as the settings window's Export button starts it: its save dialog is answered on screen (Xvfb)
    /// with the file, and the export's progress window closes when the file is written.
    /// </summary>
    [Collection("DataStore")]
    public class ExportToFileTests
    {
        [Fact]
        public void Export_ClosesItsProgress_AndASecondExportOverAnEarlierFileWritesIt()
        {
            // The Export button runs on the UI thread, whose dispatcher runs the worker's completion there. Mono's dialog
            // installs a WinForms context that posts to the thread of an earlier test, so the test's own stands in for it.
            var context = SynchronizationContext.Current;
            var uiThread = new UiThreadContext();
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var answered = 0;
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null);
                if (dialog != null)
                {
                    dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "GWContacts.csv").Text = file;
                    SynchronizationContext.SetSynchronizationContext(uiThread);
                    ((Button)dialog.AcceptButton).PerformClick();
                    // Mono's dialog asks before it overwrites, so the second export's earlier file and a backup left
                    // from a run before it are written once the file is chosen.
                    if (++answered == 2)
                    {
                        File.WriteAllText(file, "earlier export");
                        File.WriteAllText(file + ".bak", "left from an earlier run");
                    }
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
                        uiThread.RunPosted();
                    }
                    Assert.False(Application.OpenForms.OfType<ProgressForm>().Any(f => f.Visible));
                    Assert.NotEmpty(File.ReadAllText(file));
                    File.Delete(file);
                }
            }
            finally
            {
                timer.Dispose();
                File.Delete(file + ".bak");
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        private class UiThreadContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<Action> _posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback callback, object state)
            {
                _posted.Enqueue(() => callback(state));
            }

            public void RunPosted()
            {
                Action action;
                while (_posted.TryDequeue(out action))
                {
                    action();
                }
            }
        }
    }
}
