using System.Drawing;
using System.Windows.Forms;
using PelnoTro.Resources;

namespace Tools.Base.GUI.Controls
{
    /// <summary>
    /// Caption bar of a borderless BaseForm: the title text and the minimise, maximise and close
    /// buttons. It lets the form's hit test through, so BaseForm's caption area moves the window.
    /// </summary>
    public class TitleBar : UserControl
    {
        private const int WM_NCHITTEST = 0x84;
        private const int HTTRANSPARENT = -1;

        private readonly ButtonEx2 _minimize;
        private readonly ButtonEx2 _maximize;
        private readonly ButtonEx2 _closing;
        private bool _titleTextVisible = true;

        public TitleBar()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(54, 57, 60);
            ForeColor = Color.White;
            Size = new Size(300, 25);
            _minimize = AddButton(ResourceMap.RMinimizeState, ResourceMap.RMinimizeActive, ResourceMap.RMinimizeClicked);
            _maximize = AddButton(ResourceMap.RRestoreNormal, ResourceMap.RMaximizeActive, ResourceMap.RMaximizeClicked);
            _closing = AddButton(ResourceMap.RCloseNormal, ResourceMap.RCloseActive, ResourceMap.RCloseClicked);
            _minimize.Click += (s, e) => FindForm().WindowState = FormWindowState.Minimized;
            _maximize.Click += (s, e) => FindForm().WindowState = FindForm().WindowState == FormWindowState.Maximized
                ? FormWindowState.Normal
                : FormWindowState.Maximized;
            _closing.Click += (s, e) => FindForm().Close();
        }

        public bool ClosingEnabled { get { return _closing.Enabled; } set { _closing.Enabled = value; } }
        public bool ClosingVisible { get { return _closing.Visible; } set { _closing.Visible = value; } }
        public bool MaximizeEnabled { get { return _maximize.Enabled; } set { _maximize.Enabled = value; } }
        public bool MaximizeVisible { get { return _maximize.Visible; } set { _maximize.Visible = value; } }
        public bool MinimizeEnabled { get { return _minimize.Enabled; } set { _minimize.Enabled = value; } }
        public bool MinimizeVisible { get { return _minimize.Visible; } set { _minimize.Visible = value; } }

        public bool TitleTextVisible
        {
            get { return _titleTextVisible; }
            set { _titleTextVisible = value; Invalidate(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        private ButtonEx2 AddButton(Image normal, Image active, Image clicked)
        {
            var button = new ButtonEx2
            {
                NormalState = normal,
                ActiveState = active,
                ClickedState = clicked,
                Dock = DockStyle.Right,
                Size = new Size(25, 25),
                TabStop = false
            };
            Controls.Add(button);
            return button;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_titleTextVisible)
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 0, Width - 8, Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST)
                m.Result = (System.IntPtr)HTTRANSPARENT;
        }
    }
}
