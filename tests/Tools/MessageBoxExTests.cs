using System.Linq;
using System.Windows.Forms;
using Tools.Base.GUI;
using Xunit;

namespace Tests.Tools
{
    // Needs a display: run under xvfb-run.
    public class MessageBoxExTests
    {
        [Fact]
        public void ShowsTheButtonsAsked()
        {
            using (var box = new MessageBoxEx("text", "caption", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                var results = box.Controls.Find("_tlpControl", true).Single().Controls.Cast<Button>().Select(b => b.DialogResult).ToArray();
                Assert.Equal(new[] { DialogResult.No, DialogResult.Yes }, results);
                Assert.Equal(DialogResult.Yes, ((Button)box.AcceptButton).DialogResult);
            }
        }
    }
}
