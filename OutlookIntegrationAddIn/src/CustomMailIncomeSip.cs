/*
 * Defines a mail form region whose manifest draws every state icon from resources embedded for
 * this class. It hides the region in compose windows and in the reading pane. InitializeComponent
 * attaches the showing and closed handlers and sets font-based scaling. Dispose frees the
 * components container, when one is present, before the base class cleans up.
 */
namespace OutlookIntegrationAddIn
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Outlook;
    using Factory = Microsoft.Office.Tools.Outlook.Factory;

    [System.ComponentModel.ToolboxItem(false)]
    internal partial class CustomMailIncomeSip : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null and only on an explicit dispose
        /// call, never from a finalizer.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void CustomMailIncomeSip_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        private void CustomMailIncomeSip_FormRegionClosed(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing & (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs whether or not disposing is true, and after the container, so base cleanup
            // always comes last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the name, scaling and handlers are set. It is then resumed
        /// with false, so no layout pass is forced at that point.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailIncomeSip";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailIncomeSip_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailIncomeSip_FormRegionClosed);
            this.ResumeLayout(false);
        }

        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            // The keys below are resolved against this type's resource set. Renaming the class
            // without renaming the keys would make GetObject return null and leave those icons
            // unset.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailIncomeSip));
            manifest.FormRegionName = "CustomMailIncomeSip";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Forwarded")));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSip.Manifest.Icons.Window")));
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailIncomeSip";
        }
    }
}
