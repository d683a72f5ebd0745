using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tools.Base.GUI.Controls
{
    /// <summary>
    /// Picture button that shows its NormalState, ActiveState (mouse over) or ClickedState image.
    /// While Checked it keeps the clicked image.
    /// </summary>
    public class CustomButton : PictureBox
    {
        private Image _normalState;
        private bool _checked;

        public CustomButton(IContainer container)
        {
            container.Add(this);
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public Image ActiveState { get; set; }

        public Image ClickedState { get; set; }

        public Image NormalState
        {
            get { return _normalState; }
            set { _normalState = value; ShowState(value); }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; BackgroundImage = value ? ClickedState : _normalState; }
        }

        private void ShowState(Image image)
        {
            if (!_checked)
                BackgroundImage = image;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ShowState(ActiveState);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ShowState(_normalState);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ShowState(ClickedState);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ShowState(ActiveState);
        }
    }
}
