using System.Drawing;
using System.Windows.Forms;

namespace Tools.Base.GUI.Controls
{
    /// <summary>
    /// Panel that draws a one pixel frame of BorderColor when ShowBorder is set.
    /// </summary>
    public class BorderPanel : Panel
    {
        private Color _borderColor = Color.Gray;
        private bool _showBorder;

        public BorderPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        public bool ShowBorder
        {
            get { return _showBorder; }
            set { _showBorder = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_showBorder)
                using (var pen = new Pen(_borderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
