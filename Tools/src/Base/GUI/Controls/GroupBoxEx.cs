namespace Tools.Base.GUI.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using egkUGlTX0DmktRqHEE;

    /// <summary>
    ///     Extends the Windows Forms GrpupBox control, allowing a border to
    ///     be displayed around the normal group box border. Allows caption fonts
    ///     to be specified and positioned.
    /// </summary>
    [LicenseProvider(typeof(LicenseCtrlProvider))]
    public sealed class GroupBoxEx : GroupBox
    {
        #region Properties

        /// <summary>
        ///     Gets the Boxes border color.
        /// </summary>
        public Color BorderColor
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets or sets the Boolean value indicating whether or not the
        ///     outer border should be shown.
        /// </summary>
        public bool ShowBorder
        {
            get;
            set;
        }
        /// <summary>
        ///     Gets or sets the Boolean value indicating whether or not the
        ///     border caption should be shown.
        /// </summary>
        public bool ShowBorderCaption
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets or sets the font used to display the caption.
        /// </summary>
        public Font CaptionFont
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets or sets the offset to display the caption from the left of
        ///     the group box.
        /// </summary>
        public int LeftOffset
        {
            get;
            set;
        }

        /// <summary>
        ///     Gets or sets the top offset used to display the caption.
        /// </summary>
        public int TopOffSet
        {
            get;
            set;
        }

        #endregion Properties

        #region Constructors

        static GroupBoxEx()
        {
            LicenseManager.Validate(typeof(GroupBoxEx));
        }

        public GroupBoxEx()
        {
            this.BorderColor = Color.DarkGray;
            this.ShowBorder = true;
            this.ShowBorderCaption = true;
            this.Font = new Font("Verdana", 9);
        }

        /// <summary>
        ///     Initializes a new instance of the GroupBoxEx class with the
        ///     specified caption font.
        /// </summary>
        /// <param name="captionFont">
        ///     Caption font.
        /// </param>
        public GroupBoxEx(Font captionFont)
            : this()
        {
            this.CaptionFont = captionFont;
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.CaptionFont == null)
            {
                this.CaptionFont = this.Font;
            }

            if (this.LeftOffset == 0)
            {
                this.LeftOffset = 12;
            }

            Size textSize = TextRenderer.MeasureText(e.Graphics, this.Text, this.CaptionFont);

            if (this.ShowBorder)
            {
                this.PaintBorder(e.Graphics, textSize.Height);
            }

            if (this.ShowBorderCaption)
            {
                this.PaintBorderCaption(e.Graphics, textSize);
            }
        }

        private void PaintBorder(Graphics graphics, int textHeight)
        {
            Rectangle borderRectangle = this.ClientRectangle;
            borderRectangle.Y = borderRectangle.Y + (textHeight / 2);
            borderRectangle.Height = borderRectangle.Height - (textHeight / 2);

            ControlPaint.DrawBorder(graphics, borderRectangle, this.BorderColor, ButtonBorderStyle.Solid);
        }

        private void PaintBorderCaption(Graphics graphics, Size textSize)
        {
            RectangleF rect = new RectangleF
                                  {
                                      X = this.LeftOffset,
                                      Y = this.TopOffSet,
                                      Width =
                                          (textSize.Width <= this.ClientRectangle.Width)
                                              ? textSize.Width
                                              : this.ClientRectangle.Width,
                                      Height = textSize.Height
                                  };

            using (SolidBrush background = new SolidBrush(this.BackColor))
            {
                graphics.FillRectangle(background, rect);
            }

            using (SolidBrush foreground = new SolidBrush(this.ForeColor))
            {
                StringFormat format = StringFormat.GenericDefault;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.LineLimit;

                graphics.DrawString(this.Text, this.CaptionFont, foreground, rect, format);
            }
        }
        #endregion Methods
    }
}
