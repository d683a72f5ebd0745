/*
 * Defines a mail form region whose manifest loads its state icons from this class's embedded
 * resources and its page image from the shared project resources. The region is hidden when
 * composing and in the reading pane. InitializeComponent applies font scaling and hooks the
 * showing and closed events, and Dispose frees the components container, if any, before the base
 * class.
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
    internal partial class CustomMailMissSkype : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        /// <summary>
        /// The designer component container. It may be null, in which case Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void CustomMailMissSkype_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        private void CustomMailMissSkype_FormRegionClosed(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The & operator evaluates both operands even when disposing is false. That is
            // harmless because the null comparison has no side effect.
            if (disposing & (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 6 by 13 design font sets the scaling base. A runtime font of 8 by 16 scales the
        /// contents by 8/6 across and 16/13 down.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailMissSkype";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailMissSkype_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailMissSkype_FormRegionClosed);
            this.ResumeLayout(false);
        }

        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            // Every key below must carry the CustomMailMissSkype prefix to be found in this type's
            // resources. An absent key yields null, and that icon stays unset.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailMissSkype));
            manifest.FormRegionName = "CustomMailMissSkype";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Forwarded")));
            manifest.Icons.Page = ((System.Drawing.Image)(Properties.Resources.skype_mis));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSkype.Manifest.Icons.Window")));
            // With the next line, this keeps the region out of compose windows and out of the
            // reading pane.
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailMissSkype";
        }
    }
}
