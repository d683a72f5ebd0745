using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElleLia.Common;
using GUI.Forms.MergeContatcts;
using GUI.WPF.MergeContactSelection;
using Xunit;

namespace Tests.GUIForms
{
    /// <summary>
    /// The merge dialog of GUI (which values two merged contacts keep), opened on screen (Xvfb) and answered by clicking.
    /// FilterForm is not tested: its OK handler, the only code that applies a filter, names the WPF MessageBox in its
    /// error branch, and Mono cannot compile the handler at all without PresentationFramework, so no branch of it runs.
    /// </summary>
    public class MergeSelectionTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MergeSelection_Yes_KeepsTheChosenValuesAndAvatar()
        {
            var options = new MergeContactDisplayOptions
            {
                SourceContactDispName = "Ann",
                DestinationContactDispName = "Anna",
                Properties = new List<MergeContactDifferentProperty>
                {
                    new MergeContactDifferentProperty(MergeInformationFields.RCompany, "Acme", "Initech"),
                    new MergeContactDifferentProperty(MergeInformationFields.RTitle, "Boss", "Clerk"),
                }
            };
            using (var form = new MergeContactSelectionForm(options))
            {
                form.Show();
                var company = form.Controls.Find("uiPropertiesPanel", true).Single().Controls.OfType<MergeContactPanel>()
                    .Single(panel => panel.MergePropertyName == MergeInformationFields.RCompany);
                company.Controls[0].Controls.OfType<RadioButton>().First().Checked = true;
                Find<RadioButton>(form, "uiSourceAvatarCheck").PerformClick();
                Find<Button>(form, "uiButtonYes").PerformClick();

                Assert.Equal(WinDialogResults.Yes, form.WinDialogResult);
                Assert.Equal("Acme", form.ChangedPropertiesValue[MergeInformationFields.RCompany]);
                Assert.Equal("Clerk", form.ChangedPropertiesValue[MergeInformationFields.RTitle]);
                Assert.Equal("Source", form.ChangedPropertiesValue[MergeInformationFields.RAvatar]);
            }
        }

        [Fact]
        public void MergeSelection_No_KeepsTheDestinationValues()
        {
            var options = new MergeContactDisplayOptions
            {
                Properties = new List<MergeContactDifferentProperty> { new MergeContactDifferentProperty(MergeInformationFields.RCompany, "Acme", "Initech") }
            };
            using (var form = new MergeContactSelectionForm(options))
            {
                form.Show();
                Find<Button>(form, "uiButtonNo").PerformClick();

                Assert.Equal(WinDialogResults.No, form.WinDialogResult);
                Assert.Equal("Initech", form.ChangedPropertiesValue[MergeInformationFields.RCompany]);
                Assert.Equal("Destination", form.ChangedPropertiesValue[MergeInformationFields.RAvatar]);
            }
        }
    }
}
