/*
 * Hosts the contact list beside a narrow left-docked strip whose button toggles the control
 * between a 15-pixel collapsed width and a DPI-dependent expanded width. The constructor picks the
 * expanded width from the screen DPI after the designer has built the children. Each click goes
 * through SpreadContactList, which resizes the control, swaps the button's arrow images and flips
 * the collapsed flag. Both flags are static, so every instance shares them.
 */
namespace GUI.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;


    public partial class Contacts : UserControl
    {
        private const int RSmall = 15;
        private readonly int _large;

        /// <summary>
        /// Starts true, so the first toggle expands.
        /// </summary>
        public static bool IsCollapsed = true;
        public static bool DoResize;

        public Contacts()
        {
            _large = 258;
            InitializeComponent();

            using (Graphics graphics = this.CreateGraphics())
            {
                var dpi = (int)graphics.DpiX;
                // Only 96, 120 and 144 DPI are mapped. Any other value keeps the 258 set above, so
                // 168 DPI still expands to 258 pixels.
                switch (dpi)
                {
                    case 96:
                        _large = 258;
                        break;
                    case 120:
                        _large = 342;
                        break;
                    case 144:
                        _large = 426;
                        break;
                }
            }
        }


        public void LoadTextBounds()
        {
            contactList.RefreshText();
        }

        public bool EnableShrink
        {
            get
            {
                return pbtShrink.Visible;
            }
            set
            {
                pbtShrink.Visible = value;
            }
        }

        void PbtShrinkOnClick(object sender, EventArgs e)
        {
            SpreadContactList();
        }

        public void SpreadContactList()
        {
            DoResize = true;
            // Reads the state before the flip on the last line. If collapsed, it widens to _large
            // and shows left-pointing arrows. Otherwise it narrows to RSmall and shows
            // right-pointing arrows.
            if (IsCollapsed)
            {
                Width = _large;
                pbtShrink.BackgroundImage = PelnoTro.Resources.ResourceMap.RLeft;
                pbtShrink.NormalState = PelnoTro.Resources.ResourceMap.RLeft;
                pbtShrink.ActiveState = PelnoTro.Resources.ResourceMap.RLeftActive;
                pbtShrink.ClickedState = PelnoTro.Resources.ResourceMap.RLeftClicked;
            }
            else
            {
                Width = RSmall;
                pbtShrink.BackgroundImage = PelnoTro.Resources.ResourceMap.RRight;
                pbtShrink.NormalState = PelnoTro.Resources.ResourceMap.RRight;
                pbtShrink.ActiveState = PelnoTro.Resources.ResourceMap.RRightActive;
                pbtShrink.ClickedState = PelnoTro.Resources.ResourceMap.RRightClicked;
            }

            IsCollapsed = !IsCollapsed;
        }

        private void PnlStretchOnPaint(object sender, PaintEventArgs e)
        {
            var pnlStretch = sender as Panel;
            if (pnlStretch != null && pnlStretch.BackgroundImage != null)
            {
                // Stretches the background image over the panel's current size on every repaint.
                e.Graphics.DrawImage(pnlStretch.BackgroundImage, 0, 0, pnlStretch.Width, pnlStretch.Height);
            }
        }
    }
}
