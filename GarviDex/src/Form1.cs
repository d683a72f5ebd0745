/*
 * Windows Forms window that hosts a single AxPhone ActiveX control at a fixed position and size,
 * restoring the control's saved state from the form's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxVellaNix;
namespace GarviDex
{
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components;
        private AxPhone axPhone1;

        /// <summary>
        /// Initializes a new instance of the Form1 class.
        /// </summary>
        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.axPhone1 = new AxPhone();
            ((System.ComponentModel.ISupportInitialize)(this.axPhone1)).BeginInit();
            this.SuspendLayout();
            // 
            // axPhone1
            // 
            this.axPhone1.Enabled = true;
            this.axPhone1.Location = new System.Drawing.Point(51, 47);
            this.axPhone1.Name = "axPhone1";
            this.axPhone1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPhone1.OcxState")));
            this.axPhone1.Size = new System.Drawing.Size(192, 192);
            this.axPhone1.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.axPhone1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.axPhone1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
