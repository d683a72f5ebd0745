using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Tools.Base.GUI.Controls
{
    public partial class BaseButton : Button
    {
        private Dictionary<BackgroundState, OperationDelegate> _drawBackground;

        public static readonly Color RDefaultBackColor = Color.FromArgb(54, 57, 60);
        public static readonly Color RDefaultForeColor = Color.White;

        protected static readonly Color RDisabledColor = Color.FromArgb(140, 54, 57, 60);

        private BackgroundState _currentBackgroundState;

        public BaseButton()
        {
            InitDrawBackground();

            DoubleBuffered = true;

            ForeColor = RDefaultForeColor;
            BackColor = RDefaultBackColor;

            Font = new Font("Arial", 9);
        }

        #region Init Background Drawers
        private void InitDrawBackground()
        {
            _drawBackground = new Dictionary<BackgroundState, OperationDelegate> 
            { 
                { BackgroundState.Normal, DrawNormalBackground },
                { BackgroundState.Active, DrawActiveBackground },
                { BackgroundState.Clicked, DrawClickedBackground }
            };
        }
        #endregion

        #region Background State Switcher

        protected BackgroundState CurrentBackgroundState
        {
            get { return _currentBackgroundState; }
            set { _currentBackgroundState = value; }
        }

        #endregion

        #region Mouse Event Handlers

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetStateAndInvalidate(BackgroundState.Clicked);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetStateAndInvalidate(BackgroundState.Normal);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetStateAndInvalidate(BackgroundState.Normal);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetStateAndInvalidate(BackgroundState.Active);
        }

        private void SetStateAndInvalidate(BackgroundState state)
        {
            CurrentBackgroundState = state;

            Invalidate();
        }

        #endregion

        #region Protected Drawers
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);

            _drawBackground[CurrentBackgroundState].Invoke(e.Graphics, ClientRectangle);

            if (Image != null)
                DrawIcon(e.Graphics);

            if (!String.IsNullOrEmpty(Text))
                DrawText(e.Graphics, ClientRectangle);

            if (!Enabled)
                DrawDisableMode(e.Graphics, ClientRectangle);

            if (Focused && CurrentBackgroundState != BackgroundState.Clicked)
                DrawSelectedMode(e.Graphics, ClientRectangle);
        }

        protected virtual void DrawDisableMode(Graphics graphics, Rectangle bounds)
        {
            using (SolidBrush maskBrush = new SolidBrush(RDisabledColor))
                graphics.FillRectangle(maskBrush, bounds);
        }

        protected virtual void DrawText(Graphics graphics, Rectangle bounds)
        {
            TextFormatFlags flags = GetStringFormat();

            Rectangle textBounds = new Rectangle
            {
                Height = bounds.Height,
                Width = bounds.Width,
                X = bounds.X + 1,
                Y = bounds.Y - 1
            };

            if (CurrentBackgroundState == BackgroundState.Clicked)
            {
                textBounds.Y += 1;
                textBounds.X += 1;
            }

            TextRenderer.DrawText(graphics, Text, Font, textBounds, ForeColor, flags);
        }

        protected virtual void DrawIcon(Graphics graphics)
        {
            Rectangle imageBounds = new Rectangle(GetImageLocation(Image.Size), Image.Size);

            graphics.DrawImage(Image, imageBounds);
        }

        protected virtual void DrawNormalBackground(Graphics graphics, Rectangle bounds)
        { }

        protected virtual void DrawActiveBackground(Graphics graphics, Rectangle bounds)
        { }

        protected virtual void DrawClickedBackground(Graphics graphics, Rectangle bounds)
        { }

        protected virtual void DrawSelectedMode(Graphics graphics, Rectangle bounds)
        { }
        #endregion

        #region Format Helpers

        private TextFormatFlags GetStringFormat()
        {
            switch (TextAlign)
            {
                case ContentAlignment.BottomCenter:
                    return TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom;
                case ContentAlignment.BottomLeft:
                    return TextFormatFlags.Bottom;
                case ContentAlignment.BottomRight:
                    return TextFormatFlags.Right | TextFormatFlags.Bottom;
                case ContentAlignment.MiddleCenter:
                    return TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                case ContentAlignment.MiddleLeft:
                    return TextFormatFlags.VerticalCenter;
                case ContentAlignment.MiddleRight:
                    return TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                case ContentAlignment.TopCenter:
                    return TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopLeft:
                    return TextFormatFlags.Default;
                case ContentAlignment.TopRight:
                    return TextFormatFlags.Right;
                default:
                    throw new ArgumentException("incorrect TextAlign");
            }
        }

        private Point GetImageLocation(Size size)
        {
            Point shift = new Point(2, 2);
            Point point = new Point();

            switch (ImageAlign)
            {
                case ContentAlignment.TopLeft:
                    point.X = shift.X + Padding.Left;
                    point.Y = shift.Y;
                    break;
                case ContentAlignment.TopCenter:
                    point.X = (Width - size.Width) / 2;
                    point.Y = shift.Y;
                    break;
                case ContentAlignment.TopRight:
                    point.X = Width - size.Width - shift.X - Padding.Right;
                    point.Y = shift.Y;
                    break;
                case ContentAlignment.MiddleLeft:
                    point.X = shift.X + Padding.Left;
                    point.Y = (Height - size.Height) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    point.X = (Width - size.Width) / 2;
                    point.Y = (Height - size.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    point.X = Width - size.Width - shift.X;
                    point.Y = (Height - size.Height) / 2;
                    break;
                case ContentAlignment.BottomRight:
                    point.X = Width - size.Width - shift.X - Padding.Right;
                    point.Y = Height - size.Height - shift.Y;
                    break;
                case ContentAlignment.BottomCenter:
                    point.X = (Width - size.Width) / 2;
                    point.Y = Height - size.Height - shift.Y;
                    break;
                case ContentAlignment.BottomLeft:
                    point.X = shift.X + Padding.Left;
                    point.Y = Height - size.Height - shift.Y;
                    break;
                default:
                    throw new ArgumentException("incorrect ImageAlign");
            }

            return point;
        }
        #endregion

    }
}
