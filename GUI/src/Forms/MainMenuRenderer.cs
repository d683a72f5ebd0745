/*
 * Paints ToolStrip menus in a dark scheme by overriding the renderer hooks for item text, strip
 * background, separators, menu item background and arrows. Seven colors are fixed once in the
 * constructor and only read by the hooks. The text and arrow hooks change the event's color before
 * the base renderer draws. The background and separator hooks let the base renderer paint first
 * and then draw over its result.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GUI.Forms
{
    public class MainMenuRenderer : ToolStripRenderer
    {
        private readonly Color _fontColor;
        private readonly Color _selectedFontColor;
        private readonly Color _startGradientColor;
        private readonly Color _endGradientColor;
        private readonly Color _selectedItemColor;
        private readonly Color _separatorColor1;
        private readonly Color _separatorColor2;

        public MainMenuRenderer()
        {
            _fontColor = Color.FromArgb(205, 205, 205);
            _selectedFontColor = Color.White;
            _startGradientColor = Color.FromArgb(44, 47, 50);
            _endGradientColor = Color.FromArgb(30, 31, 33);
            _selectedItemColor = Color.FromArgb(44, 47, 50);
            _separatorColor1 = Color.FromArgb(17, 17, 17);
            _separatorColor2 = Color.FromArgb(62, 62, 62);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // A selected or pressed item whose event color is not already white gets white text;
            // every other case gets the light gray.
            if ((e.TextColor != _selectedFontColor) && (e.Item.Selected || e.Item.Pressed)) e.TextColor = _selectedFontColor;
            else e.TextColor = _fontColor;

            base.OnRenderItemText(e);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBackground(e);

            // Only drop-down menus get the gradient, so the top-level menu bar keeps whatever the
            // base renderer painted.
            if (e.ToolStrip is ToolStripDropDownMenu)
            {
                // An angle of 90 degrees runs the gradient downward, from the lighter top color
                // (44, 47, 50) to the darker bottom color (30, 31, 33).
                using (LinearGradientBrush brush = new LinearGradientBrush(e.AffectedBounds, _startGradientColor, _endGradientColor, 90f)) e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            base.OnRenderSeparator(e);

            // Two one-pixel lines, dark and then lighter one pixel below, form an etched rule. For
            // bounds X 0, width 150 and height 8, the first line runs from x 7 to 141 at y 4 and
            // the second at y 5.
            int x1 = e.Item.Bounds.X + 7;
            int y1 = e.Item.Bounds.Height / 2;

            int x2 = e.Item.Bounds.Width - 9;
            int y2 = e.Item.Bounds.Height / 2;

            DrawLine(e.Graphics, _separatorColor1, x1, y1, x2, y2);

            y1++;
            y2++;

            DrawLine(e.Graphics, _separatorColor2, x1, y1, x2, y2);
        }

        private void DrawLine(Graphics graphics, Color color, int x1, int y1, int x2, int y2)
        {
            // A new pen is created and disposed for every line drawn.
            using (Pen pen = new Pen(color)) graphics.DrawLine(pen, x1, y1, x2, y2);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderMenuItemBackground(e);

            // Only pressed items get the solid fill; merely hovered items keep the base rendering.
            if (e.Item.Pressed)
            {
                // The rectangle is one pixel short of the item's width and height, starting at the
                // item's own origin.
                using (SolidBrush sb = new SolidBrush(_selectedItemColor)) e.Graphics.FillRectangle(sb, new Rectangle(0, 0, e.Item.Bounds.Width - 1, e.Item.Bounds.Height - 1));
            }
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // Forces submenu and drop-down arrows to the same gray as normal text.
            if (e.ArrowColor != _fontColor) e.ArrowColor = _fontColor;
            base.OnRenderArrow(e);
        }
    }
}
