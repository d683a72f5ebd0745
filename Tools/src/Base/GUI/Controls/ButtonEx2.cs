using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using PelnoTro.Resources;

namespace Tools.Base.GUI.Controls
{
    public class ButtonEx2 : Button
    {
        const int ImageX = 2;
        const int ImageY = 2;
        Image _normalState;
        Image _imageAnimate;
        Point _imageLocation;
        #region Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image ActiveState
        {
            get;
            set;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image ClickedState
        {
            get;
            set;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image NormalState
        {
            get
            {
                return _normalState;
            }
            set
            {
                _normalState = value;
                this.BackgroundImage = value;
            }
        }
        #endregion
        public ButtonEx2()
        {
            InitializeComponent();
        }
        public void AnimationRun(Image image)
        {
            this._imageAnimate = image;
            ImageAnimator.Animate(this._imageAnimate, new EventHandler(this.ImageFrameChanged));
            _imageLocation.X = (this.Width - this._imageAnimate.Width) / 2;
            _imageLocation.Y = (this.Height - this._imageAnimate.Height) / 2;
        }
        private void ImageFrameChanged(object sender, EventArgs ev)
        {
            this.Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (_normalState == null)
                _normalState = BackgroundImage;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            using (Brush brush = new SolidBrush(Color.FromArgb(54, 57, 60)))
            {
                e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);
            }
            Rectangle ButtonRect = new Rectangle(0, 0, this.Width, this.Height);
            e.Graphics.DrawImage(this.BackgroundImage, ButtonRect);
            if (this.Image != null)
            {
                Rectangle imageRectangle = new Rectangle() { Width = this.Image.Width + 4 > this.Width ? this.Width - 4 : this.Image.Width, Height = this.Image.Height + 4 > this.Height ? this.Height - 4 : this.Image.Height };
                imageRectangle.Location = GetImageLocation(imageRectangle.Size);
                e.Graphics.DrawImage(this.Image, imageRectangle);
            }
            StringFormat stringFormat = this.GetStringFormat();
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(this.Text, Font, brush, ButtonRect, stringFormat);
            }
            if (_imageAnimate != null)
            {
                ImageAnimator.UpdateFrames(_imageAnimate);
                e.Graphics.DrawImage(_imageAnimate, _imageLocation);
            }
        }
        Point GetImageLocation(Size size)
        {
            Point point = new Point();
            switch (ImageAlign)
            {
                case ContentAlignment.TopLeft:

                    point.X = ImageX + Padding.Left;
                    point.Y = ImageY;
                    break;
                case ContentAlignment.TopCenter:
                    point.X = (this.Width - size.Width) / 2;
                    point.Y = ImageY;
                    break;
                case ContentAlignment.TopRight:

                    point.X = this.Width - size.Width - ImageX - Padding.Right;
                    point.Y = ImageY;
                    break;
                case ContentAlignment.MiddleLeft:
                    point.X = ImageX + Padding.Left;
                    point.Y = (this.Height - size.Height) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    point.X = (this.Width - size.Width) / 2;
                    point.Y = (this.Height - size.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    point.X = this.Width - size.Width - ImageX;
                    point.Y = (this.Height - size.Height) / 2;
                    break;
                case ContentAlignment.BottomRight:
                    point.X = this.Width - size.Width - ImageX - Padding.Right;
                    point.Y = this.Height - size.Height - ImageY;
                    break;
                case ContentAlignment.BottomCenter:
                    point.X = (this.Width - size.Width) / 2;
                    point.Y = this.Height - size.Height - ImageY;
                    break;
                case ContentAlignment.BottomLeft:
                    point.X = ImageX + Padding.Left;
                    point.Y = this.Height - size.Height - ImageY;
                    break;
                default:
                    throw new ArgumentException("illegal 'this.ImageAlign' value");
            }

            return point;
        }
        StringFormat GetStringFormat()
        {
            var _stringFormat = new StringFormat();

            switch (this.TextAlign)
            {

                case ContentAlignment.TopLeft:
                    _stringFormat.Alignment = StringAlignment.Near;
                    _stringFormat.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopCenter:
                    _stringFormat.Alignment = StringAlignment.Center;
                    _stringFormat.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopRight:
                    _stringFormat.Alignment = StringAlignment.Far;
                    _stringFormat.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.MiddleLeft:
                    _stringFormat.Alignment = StringAlignment.Near;
                    _stringFormat.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleCenter:
                    _stringFormat.Alignment = StringAlignment.Center;
                    _stringFormat.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleRight:
                    _stringFormat.Alignment = StringAlignment.Far;
                    _stringFormat.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.BottomRight:
                    _stringFormat.Alignment = StringAlignment.Far;
                    _stringFormat.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomCenter:
                    _stringFormat.Alignment = StringAlignment.Center;
                    _stringFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomLeft:
                    _stringFormat.Alignment = StringAlignment.Near;
                    _stringFormat.LineAlignment = StringAlignment.Far;
                    break;
                default:
                    throw new ArgumentException("illegal 'this.ImageAlign' value");
            }

            return _stringFormat;

        }
        #region On events
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            this.BackgroundImage = ClickedState;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            this.BackgroundImage = ActiveState;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            this.BackgroundImage = _normalState;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.BackgroundImage = ActiveState;
        }
        #endregion
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ActiveState = ResourceMap.RActiveState;
            this.NormalState = ResourceMap.RNormalState;
            this.ClickedState = ResourceMap.RClickedState;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(75, 25);
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }
    }
}
