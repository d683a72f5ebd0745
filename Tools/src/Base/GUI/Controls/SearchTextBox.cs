using System;
using System.Drawing;
using System.Windows.Forms;
using PelnoTro.Resources;

namespace Tools.Base.GUI.Controls
{
    /// <summary>
    /// Text box of the search and dial fields: it shows WaterMarkText while it is empty and has no
    /// focus, and a magnifier at its right end while empty (ShowSearchIcon) or while text is typed
    /// (ShowIconOnEditing).
    /// </summary>
    public class SearchTextBox : TextBox
    {
        private readonly Label _waterMark = new Label { Dock = DockStyle.Fill, ForeColor = Color.Gray };
        private readonly PictureBox _icon = new PictureBox { Dock = DockStyle.Right, Width = 18, SizeMode = PictureBoxSizeMode.CenterImage, Visible = false };
        private bool _showSearchIcon;
        private bool _showIconOnEditing;

        public SearchTextBox()
        {
            _waterMark.BackColor = BackColor;
            _icon.Image = ResourceMap.RMagnifier;
            _waterMark.Click += (s, e) => Focus();
            Controls.Add(_icon);
            Controls.Add(_waterMark);
        }

        public string WaterMarkText
        {
            get { return _waterMark.Text; }
            set { _waterMark.Text = value; UpdateView(); }
        }

        public Color WaterMarkColor
        {
            get { return _waterMark.ForeColor; }
            set { _waterMark.ForeColor = value; }
        }

        public bool ShowSearchIcon
        {
            get { return _showSearchIcon; }
            set { _showSearchIcon = value; UpdateView(); }
        }

        public bool ShowIconOnEditing
        {
            get { return _showIconOnEditing; }
            set { _showIconOnEditing = value; UpdateView(); }
        }

        private void UpdateView()
        {
            bool empty = TextLength == 0;
            _waterMark.Visible = empty && !Focused && !string.IsNullOrEmpty(_waterMark.Text);
            _icon.Visible = empty ? _showSearchIcon : _showIconOnEditing;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateView();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            UpdateView();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdateView();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _waterMark.BackColor = BackColor;
        }
    }
}
