/*
 * Shows an avatar in a WinForms user control that wraps a single picture box, and falls back to a
 * default resource image when no custom picture is set. Images arrive as raw bytes through
 * AvatarConversion or directly through the Image property. Both paths end in SetAvatarImage, which
 * records whether the shown image is the shared default or a custom one, so that only custom
 * images are disposed when replaced. A painted frame comes from shrinking the picture box inside a
 * BorderThickness margin and drawing a rectangle in OnPaint. Mouse events on the picture box are
 * re-raised as the control's own.
 */
namespace GUI.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DataStore.Avatar;
    using PelnoTro.Resources;

    public class AvatarControl : UserControl
    {
        private const bool IsBordersShown = true;
        /// <summary>
        /// Width of the painted frame and of the margin left around the picture box; zero or less
        /// means no frame and a docked-fill picture box.
        /// </summary>
        private int _borderThickness;
        private IContainer components;
        private PictureBox uiPbAvatar;
        
        /// <summary>
        /// Read only by OnPaint; setting it does not repaint by itself.
        /// </summary>
        private Color _borderColor;
        private Image _defaultImage;
        /// <summary>
        /// True while the picture box holds DefaultImage rather than an image this control owns; it
        /// decides whether the current image may be disposed.
        /// </summary>
        private bool _isDefaultImageShown;

        public AvatarControl()
        {
            // Creates the picture box, so it must run before the mouse events are wired to it.
            this.InitializeComponent();
            this.InitMouseEvents();
            // Marks the designer-assigned default as shown, so the first custom image does not
            // dispose the shared resource image.
            this.IsDefaultImageShown = true;
            this.DefaultImage = ResourceMap.RAvatarWithBackground;
        }

        public int BorderThickness
        {
            get { return this._borderThickness; }
            set
            {
                this._borderThickness = value;
                // Example: thickness 3 on a 64x64 control places the picture box at (3,3) with
                // size 58x58.
                this.ChangePictureBoxLocation();
            }
        }

        public Color BorderColor
        {
            get { return this._borderColor; }
            set { this._borderColor = value; }
        }

        /// <summary>
        /// Colour of the picture box behind the image, visible around a centered or zoomed image.
        /// </summary>
        public Color BackgroundColor
        {
            get { return this.uiPbAvatar.BackColor; }
            set { this.uiPbAvatar.BackColor = value; }
        }

        public Image DefaultImage
        {
            get { return this._defaultImage; }
            set { this._defaultImage = value; }
        }

        public Image Image
        {
            get { return this.uiPbAvatar.Image; }
            // Goes through SetAvatarImage, so assigning null shows the default image instead of
            // clearing the box.
            set { this.SetAvatarImage(value); }
        }

        public bool IsBordersVisible
        {
            // This is the picture box's own single-line border, separate from the painted
            // BorderThickness frame.
            get { return this.uiPbAvatar.BorderStyle != BorderStyle.None; }
            set { this.SetBordersVisibility(value); }
        }

        public bool IsDefaultImageShown
        {
            get { return this._isDefaultImageShown; }
            private set { this._isDefaultImageShown = value; }
        }

        /// <summary>
        /// The picture box covers the control, so without forwarding, subscribers to the control's
        /// mouse events would never see clicks or drags on the avatar.
        /// </summary>
        private void InitMouseEvents()
        {
            this.uiPbAvatar.MouseDown += this.AvatarOnMouseDown;
            this.uiPbAvatar.MouseMove += this.AvatarOnMouseMove;
            this.uiPbAvatar.MouseUp += this.AvatarOnMouseUp;
        }

        private void AvatarOnMouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void AvatarOnMouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void AvatarOnMouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        /// <summary>
        /// Returns false when the bytes cannot be turned into an image, and leaves the current
        /// image untouched in that case.
        /// </summary>
        public bool SetAvatarPicture(byte[] byteAvatar)
        {
            var avatarImage = AvatarConversion.GetAvatarImage(byteAvatar);

            if (avatarImage == null)
            {
                return false;
            }
            else
            {
                this.SetAvatarImage(avatarImage);
                return true;
            }
        }

        public void RemoveAvatar()
        {
            this.SetDefaultAvatarImage();
        }

        /// <summary>
        /// Converts whatever the picture box currently shows, including the default image.
        /// </summary>
        public byte[] GetAvatarByteArray()
        {
            return AvatarConversion.GetAvatarByteArray(this.uiPbAvatar.Image);
        }

        /// <summary>
        /// Reports where the image appears, offset by the control's Left and Top. Zoom example: box
        /// 64x64, image 128x64 gives ratio min(0.5, 1) = 0.5, size 64x32, X = Left, Y = 16 + Top.
        /// CenterImage example: image 40x20 in 64x64 gives X = 12 + Left, Y = 22 + Top. Other modes
        /// return the client rectangle.
        /// </summary>
        public RectangleF GetDisplayRecatagle()
        {
            Rectangle displayRectangle = new Rectangle(); ;
            switch (this.uiPbAvatar.SizeMode)
            {
                case PictureBoxSizeMode.Normal:
                case PictureBoxSizeMode.StretchImage:
                case PictureBoxSizeMode.AutoSize:
                    displayRectangle = this.ClientRectangle;
                    break;
                case PictureBoxSizeMode.CenterImage:
                    displayRectangle.X += (this.uiPbAvatar.Width - this.uiPbAvatar.Image.Width)/2 + this.Left;
                    displayRectangle.Y += (this.uiPbAvatar.Height - this.uiPbAvatar.Image.Height)/2 + this.Top;
                    displayRectangle.Size = this.uiPbAvatar.Image.Size;

                    break;
                case PictureBoxSizeMode.Zoom:
                    Size imageSize = this.uiPbAvatar.Image.Size;
                    float ratio = Math.Min((float) this.uiPbAvatar.Width/(float) imageSize.Width,
                                           (float) this.uiPbAvatar.Height/(float) imageSize.Height);
                    displayRectangle.Width = (int) (imageSize.Width*ratio);
                    displayRectangle.Height = (int) (imageSize.Height*ratio);
                    displayRectangle.X = (this.uiPbAvatar.Width - displayRectangle.Width)/2 + this.Left;
                    displayRectangle.Y = (this.uiPbAvatar.Height - displayRectangle.Height)/2 + this.Top;
                    break;
            }

            return displayRectangle;
        }

        /// <summary>
        /// Sizes come from the control's Width and Height at the moment of the call.
        /// </summary>
        private void ChangePictureBoxLocation()
        {
            //in case the border has changed, then changed the location of the pb accordingly
            if (this.BorderThickness > 0)
            {
                var twiceTheBorderThickness = this.BorderThickness*2;
                // Docking would override an explicit Location and Size, so it is switched off
                // first.
                this.uiPbAvatar.Dock = DockStyle.None;

                this.uiPbAvatar.Location = new Point(this.BorderThickness,
                                                   this.BorderThickness);
                this.uiPbAvatar.Width = this.Width - twiceTheBorderThickness;
                this.uiPbAvatar.Height = this.Height - twiceTheBorderThickness;
            }
            else
            {
                this.uiPbAvatar.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Only a custom image is disposed; the shared default must survive being shown again
        /// later.
        /// </summary>
        private void SetDefaultAvatarImage()
        {
            if (this.IsDefaultImageShown == false)
            {
                //if we are changing from avatar image to default image - remove the image
                this.uiPbAvatar.Image.Dispose();
            }
            this.IsDefaultImageShown = true;
            this.uiPbAvatar.Image = this.DefaultImage;
            
        }

        private void SetBordersVisibility(bool isBorderVisible)
        {
            //changed the border of the picture box accordingly 
            var borderStyle = (isBorderVisible) ? BorderStyle.FixedSingle : BorderStyle.None;
            this.uiPbAvatar.BorderStyle = borderStyle;
        }

        private void SetAvatarImage(Image avatarImage)
        {
            //in case of default image to be shown - it's obtained by from the user and we need to change it
            if (avatarImage == null)
            {
                this.SetDefaultAvatarImage();
                return;
            }
            
            // Disposal is skipped when the same instance is reassigned, because that would dispose
            // the image about to be shown.
            if (this.IsDefaultImageShown == false && this.uiPbAvatar.Image != null && this.uiPbAvatar.Image != avatarImage)
            {
                //if we are replacing a previous avatar image - remove it
                this.uiPbAvatar.Image.Dispose();
            }
            this.uiPbAvatar.Image = avatarImage;
            this.IsDefaultImageShown = false;
            // An image larger than the box in either dimension is shrunk with Zoom, keeping its
            // aspect ratio; a smaller one is shown at natural size and centered. Example: 100x50
            // in a 58x58 box uses Zoom, 40x40 uses CenterImage.
            if (avatarImage.Height > this.uiPbAvatar.Height || avatarImage.Width > this.uiPbAvatar.Width)
            {
                this.uiPbAvatar.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                this.uiPbAvatar.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.BorderThickness != 0)
            {
                // The frame is drawn under the child picture box, so only the margin set by
                // ChangePictureBoxLocation shows it.
                using (Pen pen = new Pen(this.BorderColor, (float) this.BorderThickness))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - this.BorderThickness,
                                             this.Height - this.BorderThickness);
                }
            }

            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer defaults: a 64x64 control and a docked-fill, zoomed picture box
        /// showing the default resource image with a single-line border.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiPbAvatar = new PictureBox();
            ((ISupportInitialize)(this.uiPbAvatar)).BeginInit();
            this.SuspendLayout();
            // 
            // pbAvatar
            // 
            this.uiPbAvatar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(77)))));
            this.uiPbAvatar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.uiPbAvatar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPbAvatar.Dock = DockStyle.Fill;
            this.uiPbAvatar.Image = ResourceMap.RAvatarWithBackground;
            this.uiPbAvatar.Location = new System.Drawing.Point(0, 0);
            this.uiPbAvatar.Name = "_pbAvatar";
            this.uiPbAvatar.Size = new System.Drawing.Size(64, 64);
            this.uiPbAvatar.TabIndex = 0;
            this.uiPbAvatar.TabStop = false;
            // 
            // AvatarControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiPbAvatar);
            this.Name = "AvatarControl";
            this.Size = new System.Drawing.Size(64, 64);
            ((ISupportInitialize)(this.uiPbAvatar)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
