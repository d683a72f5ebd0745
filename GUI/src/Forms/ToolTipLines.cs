/*
 * A borderless, topmost popup that shows call details next to a point on screen, in one of two
 * layouts. The two Show overloads store the call data and call a Set*Form method, which sizes the
 * window and places the icons and labels. ShowToolTip then either starts the delay timer or shows
 * the window at once, without taking focus. OnPaint draws whatever the controls cannot: the
 * border, a divider line and, for conferences, the participant names. Mouse movement or a key
 * press over the popup hides it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelnoTro.Resources;
using NLog;
using ElleLia.Common;

namespace GUI.Forms {
    public sealed class ToolTipLines : Form {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Delays the first appearance of the popup; its interval is exposed as InitialDelay and
        /// defaults to 700 ms.
        /// </summary>
        readonly Timer _initialTimer;
        readonly IWin32Window _parent;

        /// <summary>
        /// Bold copy of the form font, used to measure and draw the highlighted conference
        /// participant; it is disposed in Dispose.
        /// </summary>
        readonly Font _titleFont;
        /// <summary>
        /// Padding whose X part sets the left edge of the conference name text: 16 (icon width) + 4
        /// + 5*2 gives 30, the same x as the duration and call-name labels.
        /// </summary>
        Point _borderW = new Point(5, 5);
        /// <summary>
        /// In conference mode this holds several names separated by ';'. SetConferenceForm and
        /// SetConferenceCallData split it the same way, so the row count used for sizing matches
        /// the rows that get painted.
        /// </summary>
        string _callRemoteName;
        Bitmap _bitmapCall;
        bool _singleCall;
        /// <summary>
        /// One-based index of the conference participant drawn in bold. SetConferenceForm lowers it
        /// to the number of names.
        /// </summary>
        byte _curentLine;

        /// <summary>
        /// Extra width beyond the fixed margins, recomputed on each layout. The paint methods reuse
        /// it so the divider line spans the same width.
        /// </summary>
        int _addWidth;

        public ToolTipLines(IWin32Window win) {

            PaintBorder = true;
            _parent = win;
            _initialTimer = new Timer { Interval = 700 };
            _initialTimer.Tick += InitialTimerTick;

            _titleFont = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
            InitializeComponent();
            Opacity = 0.93D;
        }

        public int InitialDelay {
            get { return _initialTimer.Interval; }
            set { _initialTimer.Interval = value; }
        }

        public bool PaintBorder { get; set; }

        protected override bool ShowWithoutActivation {
            get { return true; }
        }

        public void Hide() {
            _initialTimer.Stop();
            WinAPI.ShowWindow(Handle, 0); //SW_HIDE
        }

        /// <summary>
        /// Conference overload: the call-type icon is always the conference icon. Any exception
        /// during layout is logged rather than thrown.
        /// </summary>
        public void Show(string callRemoteName, string callDuration, string callName, int x, int y, byte curentLine) {
            try {
                HideToolTip();
                _callRemoteName = callRemoteName;
                lDuration.Text = callDuration;
                lCallName.Text = callName;
                _bitmapCall = ResourceMap.RConferenceIcon;
                _singleCall = false;
                _curentLine = curentLine;
                SetConferenceForm(x, y);
                ShowToolTip();
            }
            catch (Exception ex) {
                RLogger.Log<Exception>(LogLevel.Error, ex);
            }
        }

        void HideToolTip() {
            _initialTimer.Stop();
            WinAPI.ShowWindow(Handle, 0); //SW_HIDE
        }

        /// <summary>
        /// With a positive delay the window appears later through InitialTimerTick; otherwise it is
        /// shown immediately.
        /// </summary>
        void ShowToolTip() {
            if (_initialTimer.Interval > 0) {
                _initialTimer.Start();
            }
            else {
                WinAPI.ShowWindow(Handle, 8);//SW_SHOWNA
            }
        }

        /// <summary>
        /// Single-call overload; the avatar bitmap may be null, in which case a default picture is
        /// used.
        /// </summary>
        public void Show(string callRemoteName, string callDuration, string callName, Bitmap callProtocols, Bitmap bitmapAvatar, int x, int y) {
            HideToolTip();
            _callRemoteName = callRemoteName;
            lDuration.Text = callDuration;
            lCallName.Text = callName;
            _bitmapCall = callProtocols;
            _singleCall = true;
            SetSingleForm(bitmapAvatar, x, y);
            ShowToolTip();
        }

        /// <summary>
        /// Each name gets a row of Font.Height + 5 pixels. With three names and a font height of
        /// 13, the step is 18: the window is 75 + 54 = 129 high, the duration row sits at y 81 and
        /// the profile row at y 108. If the name list is empty, _addWidth keeps its value from the
        /// previous show.
        /// </summary>
        private void SetConferenceForm(int x, int y) {
            var res = _callRemoteName.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries).ToList();
            if(res.Count > 0) {
                using (var g = CreateGraphics()) {
                    // Keeps the index from running past the list, so a line number larger than the
                    // name count highlights the last name.
                    _curentLine = Math.Min(_curentLine, (byte) res.Count);
                    var sizeF = g.MeasureString(res[_curentLine - 1], _titleFont);
                    var tmpMaxWidth = sizeF.Width;
                    foreach (var s in res) {
                        sizeF = g.MeasureString(s, Font);
                        if (sizeF.Width > tmpMaxWidth) {
                            tmpMaxWidth = sizeF.Width;
                        }
                    }
                    // The width is never less than 123 px. For example, names 90 px wide give a
                    // window 60 + 123 = 183 px wide.
                    if (tmpMaxWidth > 123) {
                        _addWidth = ((int)tmpMaxWidth);
                    }
                    else {
                        _addWidth = 123;
                    }
                }
            }

            var count = res.Count;
            Size = new Size(60 +_addWidth, 75 + (Font.Height + 5) * count);
            // Centres the popup vertically on y, with its left edge at x.
            Location = new Point(x, y - Size.Height / 2);

            // In conference layout the names are painted in OnPaint, so the avatar and the name
            // label are hidden.
            pbAvatar.Visible = false;

            pbCallType.Location = new Point(12, 12);
            pbCallType.Size = new Size(16, 16);
            pbDuration.Location = new Point(12, 27 + (Font.Height + 5) * count);
            pbDuration.Size = new Size(16, 16);
            pbProfile.Location = new Point(12, 54 + (Font.Height + 5) * count);
            pbProfile.Size = new Size(16, 16);

            pbDuration.Image = ResourceMap.RTimeIcon;
            pbProfile.Image = ResourceMap.RProfileIcon;
            pbCallType.Image = _bitmapCall;

            lName.Visible = false;
            lDuration.Location = new Point(30, 27 + (Font.Height + 5) * count);
            lCallName.Location = new Point(30, 54 + (Font.Height + 5) * count);
            lName.Text = _callRemoteName;
        }

        private void SetSingleForm(Bitmap bitmapAvatar, int x, int y) {
            try {
                // The previous avatar is disposed only when a different bitmap replaces it, so
                // passing the same bitmap again leaves it intact.
                if (bitmapAvatar != null) {
                    if (!ReferenceEquals(pbAvatar.Image, bitmapAvatar)) {
                        if (pbAvatar.Image != null) {
                            pbAvatar.Image.Dispose();
                            pbAvatar.Image = null;
                        }
                        pbAvatar.Image = bitmapAvatar;
                    }
                }
                else {
                    pbAvatar.Image = ResourceMap.RUserMale;
                }

            }
            catch (Exception ex) {
                RLogger.Log<Exception>(LogLevel.Error, ex);
                pbAvatar.Image = ResourceMap.RUserMale;
            }
            using (var g = CreateGraphics()) {
                var sizeF = g.MeasureString(_callRemoteName, Font);
                // The minimum text width of 148 makes a short name give 87 + 148 = 235 by 85, the
                // size set in the designer.
                if (sizeF.Width > 148)
                {
                    _addWidth = (int) sizeF.Width;
                }
                else
                {
                    _addWidth = 148;
                }
            }
            Size = new Size(87 + _addWidth, 85);
            Location = new Point(x, y - Size.Height / 2);

            pbAvatar.Location = new Point(12, 10);
            pbAvatar.Size = new Size(48, 48);
            pbAvatar.Visible = true;

            pbCallType.Location = new Point(63, 12);
            pbCallType.Size = new Size(16, 16);
            pbDuration.Location = new Point(63, 32);
            pbDuration.Size = new Size(16, 16);
            pbProfile.Location = new Point(63, 59);
            pbProfile.Size = new Size(16, 16);

            pbDuration.Image = ResourceMap.RTimeIcon;
            pbProfile.Image = ResourceMap.RProfileIcon;
            pbCallType.Image = _bitmapCall;

            lName.Visible = true;
            lName.Location = new Point(86, 13);
            lDuration.Location = new Point(86, 32);
            lCallName.Location = new Point(86, 59);
            lName.Text = _callRemoteName;
        }

        /// <summary>
        /// Fires once per show. It does nothing if the window is already visible or was created
        /// without a parent.
        /// </summary>
        void InitialTimerTick(object sender, EventArgs e) {
            _initialTimer.Stop();

            if (Visible || _parent == null) return;
            WinAPI.ShowWindow(Handle, 8);
        }

        protected override void OnPaint(PaintEventArgs e) {
            if (PaintBorder) {
                // Draws a one-pixel frame just inside the window edge, since the form has no
                // border of its own.
                using (var borderColour = new Pen(ColorTranslator.FromHtml("#052146"), 1.0F)) {
                    var rectangles = new[] { new Rectangle(0, 0, Size.Width - 1, Height - 1) };
                    e.Graphics.DrawRectangles(borderColour, rectangles);
                }
            }
            if (_singleCall) {
                SetSingleCallData(e);
            }
            else {
                SetConferenceCallData(e);
            }
        }

        /// <summary>
        /// Draws the divider between the name rows and the duration row, then the names from y 12
        /// downward in steps of Font.Height + 5.
        /// </summary>
        private void SetConferenceCallData(PaintEventArgs e) {
            var res = _callRemoteName.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries).ToList();
            var count = res.Count;

            using (var p = new Pen(Color.DarkGray)) {
                e.Graphics.DrawLine(p, 12, 50 + (Font.Height + 5)*count, 30 + _addWidth, 50 + (Font.Height + 5)*count);
            }

            using (var b = new SolidBrush(Color.Black)) {
                int borderWidth = pbCallType.Width + 4 + _borderW.X*2 ;
                var startYText = 12f;

                foreach (var remName in res) {
                    // The comparison is by text, so every entry equal to the selected name is
                    // drawn bold.
                    if (res[_curentLine - 1] != null && remName == res[_curentLine - 1]) {
                        e.Graphics.DrawString(remName, _titleFont, b, borderWidth, startYText);
                        startYText += Font.Height + 5;
                    }
                    else {
                        e.Graphics.DrawString(remName, Font, b, borderWidth, startYText);
                        startYText += Font.Height + 5;
                    }
                }
            }
        }

        /// <summary>
        /// The divider line at y 53 runs from the icon column to the avatar width plus _addWidth.
        /// </summary>
        private void SetSingleCallData(PaintEventArgs e) {
            using (var p = new Pen(Color.DarkGray)) {
                e.Graphics.DrawLine(p, 63, 53, 12 + pbAvatar.Width + _addWidth, 53);
            }
        }

        /// <summary>
        /// Moving the pointer over the popup hides it, so it never stays over the content beneath
        /// it.
        /// </summary>
        void ToolTipLines_MouseMove(object sender, MouseEventArgs e) {
            WinAPI.ShowWindow(Handle, 0);//SW_HIDE
        }

        void ToolTipLines_KeyDown(object sender, KeyEventArgs e) {
            WinAPI.ShowWindow(Handle, 0);//SW_HIDE
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Besides the designer container, the timer and the bold font created in the
            // constructor are released here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                _initialTimer.Dispose();
                _titleFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            pbAvatar = new PictureBox();
            pbDuration = new PictureBox();
            pbCallType = new PictureBox();
            pbProfile = new PictureBox();
            lName = new Label();
            lDuration = new Label();
            lCallName = new Label();
            ((System.ComponentModel.ISupportInitialize)(pbAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pbDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pbCallType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pbProfile)).BeginInit();
            SuspendLayout();
            // 
            // pbAvatar
            // 
            pbAvatar.Location = new Point(12, 10);
            pbAvatar.Name = "pbAvatar";
            pbAvatar.Size = new Size(48, 48);
            pbAvatar.SizeMode = PictureBoxSizeMode.Zoom;
            pbAvatar.TabIndex = 0;
            pbAvatar.TabStop = false;
            // 
            // pbDuration
            // 
            pbDuration.ImeMode = ImeMode.NoControl;
            pbDuration.InitialImage = PelnoTro.Resources.ResourceMap.RTimeIcon;
            pbDuration.Location = new Point(63, 32);
            pbDuration.Name = "pbDuration";
            pbDuration.Size = new Size(16, 16);
            pbDuration.SizeMode = PictureBoxSizeMode.Zoom;
            pbDuration.TabIndex = 1;
            pbDuration.TabStop = false;
            // 
            // pbCallType
            // 
            pbCallType.ImeMode = ImeMode.NoControl;
            pbCallType.Location = new Point(63, 12);
            pbCallType.Name = "pbCallType";
            pbCallType.Size = new Size(16, 16);
            pbCallType.SizeMode = PictureBoxSizeMode.Zoom;
            pbCallType.TabIndex = 2;
            pbCallType.TabStop = false;
            // 
            // pbProfile
            // 
            pbProfile.ImeMode = ImeMode.NoControl;
            pbProfile.Location = new Point(63, 59);
            pbProfile.Name = "pbProfile";
            pbProfile.Size = new Size(16, 16);
            pbProfile.SizeMode = PictureBoxSizeMode.Zoom;
            pbProfile.TabIndex = 3;
            pbProfile.TabStop = false;
            // 
            // lName
            // 
            lName.AutoSize = true;
            lName.Location = new Point(86, 13);
            lName.Name = "lName";
            lName.Size = new Size(0, 13);
            lName.TabIndex = 4;
            // 
            // lDuration
            // 
            lDuration.AutoSize = true;
            lDuration.Location = new Point(86, 32);
            lDuration.Name = "lDuration";
            lDuration.Size = new Size(0, 13);
            lDuration.TabIndex = 5;
            // 
            // lCallName
            // 
            lCallName.AutoSize = true;
            lCallName.ImeMode = ImeMode.NoControl;
            lCallName.Location = new Point(85, 59);
            lCallName.Name = "lCallName";
            lCallName.Size = new Size(0, 13);
            lCallName.TabIndex = 6;
            // 
            // ToolTipLines
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            ClientSize = new Size(235, 85);
            ControlBox = false;
            Controls.Add(lCallName);
            Controls.Add(lDuration);
            Controls.Add(lName);
            Controls.Add(pbProfile);
            Controls.Add(pbCallType);
            Controls.Add(pbDuration);
            Controls.Add(pbAvatar);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "ToolTipLines";
            ShowInTaskbar = false;
            TopMost = true;
            KeyDown += ToolTipLines_KeyDown;
            MouseMove += ToolTipLines_MouseMove;
            ((System.ComponentModel.ISupportInitialize)(pbAvatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbCallType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbProfile)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Shown only in the single-call layout, where it holds the avatar picture.
        /// </summary>
        private PictureBox pbAvatar;
        private PictureBox pbDuration;
        private PictureBox pbCallType;
        private PictureBox pbProfile;
        private Label lName;
        private Label lDuration;
        private Label lCallName;
    }
}
