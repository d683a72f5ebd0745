/*
 * Shows a dialog in which the user picks, before a merge, the values of contact properties that
 * differ between a source and a destination contact. The constructor builds the layout, preselects
 * the destination avatar, sets the titles and adds one MergeContactPanel per differing property.
 * Each added panel resizes the form through the ControlAdded handler. Yes collects the value
 * chosen in every panel, while No takes every destination value. Both store the result, with the
 * avatar choice under MergeInformationFields.RAvatar, in ChangedPropertiesValue, which callers
 * read together with WinDialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElleLia.Common;
using Tools.Base;
using Tools.Base.GUI;

namespace GUI.Forms.MergeContatcts
{
    public partial class MergeContactSelectionForm : BaseForm
    {
        /// <summary>
        /// Number of property rows up to which the form grows taller; later rows add no height.
        /// </summary>
        private const int RMaxCount = 10;
        private readonly IEnumerable<MergeContactDifferentProperty> _propertiesToResolve;
        private readonly string _sourceDisplayName;
        private readonly string _destinationDisplayName;
        /// <summary>
        /// Holds MergeInformationFields.Source or Destination and is set only by the two avatar
        /// radio-button handlers.
        /// </summary>
        private string _selectedAvatar;

        /// <summary>
        /// Stays null until Yes or No is clicked; Cancel does not assign it.
        /// </summary>
        public Dictionary<string, string> ChangedPropertiesValue { get; private set; }        

        public MergeContactSelectionForm(MergeContactDisplayOptions options)
        {
            InitializeComponent();
            _propertiesToResolve = options.Properties;
            _sourceDisplayName = options.SourceContactDispName;
            _destinationDisplayName = options.DestinationContactDispName;
            uiSourceAvatar.SetAvatarPicture(options.SourceAvatar);
            uiDestAvatar.SetAvatarPicture(options.DestAvatar);
            // Runs the destination handler directly so the destination avatar starts selected and
            // _selectedAvatar is set before any button is clicked. It must come after
            // InitializeComponent, which creates the radio buttons.
            uiDestAvatarCheckClick(this, EventArgs.Empty);
            InitTitles();
            AddMergeContactsProperties();
        }

        /// <summary>
        /// Any DialogResult other than Yes or No, including None, maps to Cancel.
        /// </summary>
        public GUI.WPF.MergeContactSelection.WinDialogResults WinDialogResult
        {
            get
            {
                switch (DialogResult)
                {
                    case DialogResult.Yes:
                        return GUI.WPF.MergeContactSelection.WinDialogResults.Yes;
                    case DialogResult.No:
                        return GUI.WPF.MergeContactSelection.WinDialogResults.No;
                    default:
                        return GUI.WPF.MergeContactSelection.WinDialogResults.Cancel;
                }
            }
        }

        private void InitTitles()
        {
            this.Text = Locale.Localization.GetString("GTWMD_Title");
            uiTitleBar.Text = Locale.Localization.GetString("GTWMD_Title");
            uiQuestionText.Text = Locale.Localization.GetString("GTWMD_Question");

            uiSourceContactName.Text = _sourceDisplayName;
            uiDestinationContactName.Text = _destinationDisplayName;
        }

        private void uiPropertiesPanelControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.Dock = DockStyle.Top;
            // ControlAdded fires after the control has joined the collection, so Count includes it
            // and ypos is the total height of all rows so far. With 30-pixel rows and the panel at
            // its designed 103 pixels, the fourth row gives ypos 120, and the form grows by 120 -
            // 103 + 1 = 18.
            var ypos = uiPropertiesPanel.Controls.Count * e.Control.Height;
            e.Control.Location = new Point(0, ypos);

            if (uiPropertiesPanel.Height < ypos
                && uiPropertiesPanel.Controls.Count <= RMaxCount)
            {
                var differenc = ypos - uiPropertiesPanel.Height;
                this.Height += differenc + 1;
            }
        }

        /// <summary>
        /// Each panel added here triggers uiPropertiesPanelControlAdded, so the form height follows
        /// the number of properties; an empty sequence leaves the designed size.
        /// </summary>
        private void AddMergeContactsProperties()
        {
            MergeContactPanel panel;

            foreach (var property in _propertiesToResolve)
            {
                panel = new MergeContactPanel(property);
                uiPropertiesPanel.Controls.Add(panel);
            }
        }

        private void uiPanelsPaint(object sender, PaintEventArgs e)
        {
            // Draws a separator along the panel's top edge, using the form's width as the line
            // length.
            using (var pen = new Pen(GUIConstants.colorLine))
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(this.Width, 0));
        }

        private void uiHeaderPanelsPaint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(GUIConstants.colorLine))
            {
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(this.Width, 0));
                // The second line sits on the last pixel row of the painted control, so the header
                // gets both a top and a bottom separator.
                e.Graphics.DrawLine(pen, new Point(0, ((Control)sender).ClientSize.Height - 1),
                    new Point(this.Width, ((Control)sender).ClientSize.Height - 1));
            }
        }

        private void uiAvatarPanelsPaint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(GUIConstants.colorLine))
                e.Graphics.DrawLine(pen, new Point(0, ((Control)sender).ClientSize.Height - 1),
                    new Point(this.Width, ((Control)sender).ClientSize.Height - 1));
        }

        private void uiCancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }        

        private void uiButtonNoClick(object sender, EventArgs e)
        {
            // Ignores the choices made in the panels and keeps every destination value, but the
            // avatar choice still applies.
            ChangedPropertiesValue = GetDestinationPropertiesValue();
            this.DialogResult = DialogResult.No;
        }

        private void uiButtonYesClick(object sender, EventArgs e)
        {
            ChangedPropertiesValue = GetPropertiesValueFromPanel();
            this.DialogResult = DialogResult.Yes;
        }

        private Dictionary<string, string> GetPropertiesValueFromPanel()
        {
            var dict = new Dictionary<string, string>();

            foreach (var control in uiPropertiesPanel.Controls)
            {
                var panel = control as MergeContactPanel;

                if (panel != null)
                {
                    // Dictionary.Add throws ArgumentException if two panels report the same
                    // property name, or if one uses the avatar key added below.
                    dict.Add(panel.MergePropertyName, panel.SelectedPropertyValue);
                }
            }

            dict.Add(MergeInformationFields.RAvatar, _selectedAvatar);

            return dict;
        }

        private Dictionary<string, string> GetDestinationPropertiesValue()
        {
            var dict = new Dictionary<string, string>();
            
            foreach (var property in _propertiesToResolve)
            {
                dict.Add(property.PropertyName, property.DestinationContactValue);
            }
            dict.Add(MergeInformationFields.RAvatar, _selectedAvatar);

            return dict;
        }

        private void uiSourceAvatarClick(object sender, EventArgs e)
        {
            // Both radio buttons are set explicitly so that exactly one is checked, even when the
            // handler is called outside a click.
            uiDestAvatarCheck.Checked = false;
            uiSourceAvatarCheck.Checked = true;
            _selectedAvatar = MergeInformationFields.Source;
        }

        private void uiDestAvatarCheckClick(object sender, EventArgs e)
        {
            uiDestAvatarCheck.Checked = true;
            uiSourceAvatarCheck.Checked = false;
            _selectedAvatar = MergeInformationFields.Destination;
        }
    }
}
