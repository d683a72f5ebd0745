/*
 * Gives the client's toolbars a fixed-height dark look. ToolStripEx sets colours, a stretched
 * background image, the font and its sizes, then installs GripRenderer as its renderer.
 * GripRenderer paints button states with vertical gradients, draws the overflow button from three
 * images and paints no grip at all. Each type runs a licence check in its static constructor, so a
 * failed check surfaces the first time the type is touched.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PelnoTro.Resources;

namespace GUI.Controls
{
    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class ToolStripEx : ToolStrip
    {
        static ToolStripEx()
        {
            // LicenseManager.Validate throws LicenseException when no valid licence is granted,
            // which then reaches callers as a TypeInitializationException on first use of
            // ToolStripEx.
            LicenseManager.Validate(typeof (ToolStripEx));
        }
        public ToolStripEx()
        {

            hy.SLV0fFIsptsZtjvFft17();
            InitializeComponent();
            // Assigning Renderer switches the strip to custom rendering, so all item and
            // background painting goes through GripRenderer instead of the platform renderer.
            Renderer = new GripRenderer();
        }


        private void InitializeComponent()
        {
            SuspendLayout();
            
            AutoSize = false;
            BackColor = System.Drawing.Color.FromArgb(54, 57, 60);
            BackgroundImage = ResourceMap.RToolStripBar;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Font = new System.Drawing.Font(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107250), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            GripMargin = new System.Windows.Forms.Padding(0);
            GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            ImageScalingSize = new System.Drawing.Size(22, 22);
            Size = new System.Drawing.Size(100, 31);
            ResumeLayout(false);
        }

    }

    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class GripRenderer : ToolStripRenderer
    {
        static GripRenderer()
        {
            LicenseManager.Validate(typeof (GripRenderer));
        }

        private readonly Color _backColor;
        private readonly Color _presedGradientBegin;
        private readonly Color _presedGradientEnd;
        private readonly Color _selectedGradientBegin;
        private readonly Color _selectedGradientEnd;

        /// <summary>
        /// Left empty on purpose so no grip is ever drawn, which matches the hidden GripStyle on
        /// ToolStripEx.
        /// </summary>
        protected override void OnRenderGrip(ToolStripGripRenderEventArgs e)
        {
        }
        

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(1556))
                return;

            var rect = new Rectangle(Point.Empty, e.Item.Size);

            // Pressed, Checked and Selected are read from the item as a button, and the order of
            // checks gives pressed or checked priority over hover.
            var button = (ToolStripButton) e.Item;
            if (button.Pressed || button.Checked)
            {
                Color begin = _presedGradientBegin;
                Color end = _presedGradientEnd;
                using (Brush but = new LinearGradientBrush(rect, begin, end, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(but, rect);
                }
                return;
            }

            if (button.Selected)
            {
                Color begin = _selectedGradientBegin;
                Color end = _selectedGradientEnd;
                // Colours are passed in reverse here, so a hovered button fades from the light
                // (147,150,153) at the top to the dark (49,50,51) at the bottom. A pressed button
                // instead runs from dark (30,30,30) at the top to (73,75,76) at the bottom.
                using (Brush but = new LinearGradientBrush(rect, end, begin, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(but, rect);
                }
                return;
            }
            // Idle buttons on the strip itself get no fill, so the strip's background image shows
            // through. Only idle items moved into the overflow menu are filled with the flat back
            // colour.
            if (e.Item.Placement == ToolStripItemPlacement.Overflow)
            {
                using (Brush brush = new SolidBrush(_backColor))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }

        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            var rect = new Rectangle(Point.Empty, e.Item.Size);
            // Pressed wins over hover. Each image is stretched to the full item size.
            if (e.Item.Pressed)
            {
                e.Graphics.DrawImage(ResourceMap.RArrowPressed, rect);
                return;
            }

            if (e.Item.Selected)
            {
                e.Graphics.DrawImage(ResourceMap.RArrowSelected, rect);
                return;
            }
            e.Graphics.DrawImage(ResourceMap.RArrow, rect);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // ConnectedArea is empty unless the strip is a drop-down overlapping its owner item,
            // so only those strips get the flat dark fill here.
            if (e.ConnectedArea == Rectangle.Empty)
            {
                return;
            }

            using (var brush = new SolidBrush(Color.FromArgb(54, 57, 60)))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        public GripRenderer()
        {

            hy.SLV0fFIsptsZtjvFft17();
            _backColor = Color.FromArgb(54, 57, 60);

            _presedGradientBegin = Color.FromArgb(30, 30, 30);
            _presedGradientEnd = Color.FromArgb(73, 75, 76);

            _selectedGradientBegin = Color.FromArgb(49, 50, 51);
            _selectedGradientEnd = Color.FromArgb(147, 150, 153);
        }
    }
}
