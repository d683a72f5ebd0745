/*
 * Adds a group with one button to the ribbon of the main explorer window. Clicking the button
 * calls KomnicatorStarter.StartKomnicator with an empty string.
 */
namespace OutlookIntegrationAddIn
{
    using Microsoft.Office.Tools.Ribbon;
    using System.ComponentModel;

    public partial class KomnicatorRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// May stay null, in which case Dispose skips it; it is released only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent creates this tab, the group and the button through this.Factory, so
        /// all three stay null until it has run.
        /// </summary>
        internal RibbonTab tab1;
        internal RibbonGroup komnicatorGroup;
        internal RibbonButton komnicatorButton;
        
        private void KomnicatorRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent wires this to komnicatorButton.Click.
        /// </summary>
        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            // Runs on every click, so each click makes a fresh call with the same empty argument.
            KomnicatorStarter.StartKomnicator("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing & (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, and after the container, so base cleanup
            // comes last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Office ControlIdType places the group on a built-in tab rather than on a new custom
        /// one.
        /// </summary>
        private void InitializeComponent()
        {
            tab1 = this.Factory.CreateRibbonTab();
            komnicatorGroup = this.Factory.CreateRibbonGroup();
            komnicatorButton = this.Factory.CreateRibbonButton();
            tab1.SuspendLayout();
            komnicatorGroup.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.komnicatorGroup);
            this.tab1.Label = "TabAddIns";
            this.tab1.Name = "tab1";
            // 
            // komnicatorGroup
            // 
            this.komnicatorGroup.Items.Add(this.komnicatorButton);
            this.komnicatorGroup.Name = "komnicatorGroup";
            // 
            // komnicatorButton
            // 
            this.komnicatorButton.Image = global::OutlookIntegrationAddIn.Properties.Resources.icon;
            this.komnicatorButton.Label = "Komnicator";
            this.komnicatorButton.Name = "komnicatorButton";
            this.komnicatorButton.ShowImage = true;
            this.komnicatorButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button1_Click);
            // 
            // KomnicatorRibbon
            // 
            this.Name = "KomnicatorRibbon";
            this.RibbonType = "Microsoft.Outlook.Explorer";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.KomnicatorRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            komnicatorGroup.ResumeLayout(false);
            komnicatorGroup.PerformLayout();
        }
    }
}
