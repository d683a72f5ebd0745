using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using ElleLia.Common;

namespace Tools.Base.GUI
{
    public class BaseForm : Form
    {
        public delegate void WindowStateDelegate(FormWindowState windowState);

        public static List<BaseForm> OpenForms = new List<BaseForm>();

        private const int cGripSize = 16;
        private const int cCaptionHeight = 25;

        private static readonly Icon RGWTalkIcon = Tools.Properties.Resources.GWTalk;

        private IContainer components;

        public event WindowStateDelegate EventWindowState;

        public BaseForm()
        {
            OpenForms.Add(this);

            CanResize = true;
            InitializeComponent();


            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public virtual void LoadTextBounds()
        {
            Refresh();
        }

        private bool _canResize;
        public bool CanResize
        {
            get { return _canResize; }
            set { _canResize = value; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var version = Environment.OSVersion.Version;
                var param = base.CreateParams;

                if (OSFeature.IsPresent(SystemParameter.DropShadow))
                    if (((version.Major == 5) && (version.Minor > 0)) || (version.Major >= 5))
                        param.ClassStyle |= 0x00020000;

                param.Style |= 0x00020000;
                param.ClassStyle |= 0x8;
                return param;
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message message)
        {
            if (message.Msg == 0x84)
            {
                if (CanResize && (WindowState != FormWindowState.Maximized))
                {
                    Point position = new Point((short)message.LParam.ToInt64(), (short)(message.LParam.ToInt64() >> 16));
                    position = PointToClient(position);

                    IntPtr resizeLocation = GetResizeMessage(position);

                    if (resizeLocation != IntPtr.Zero)
                    {
                        message.Result = resizeLocation;

                        return;
                    }
                }
            }
            else if (message.Msg == 0x05)
            {
                switch ((int)message.WParam)
                {
                    case 0x00:
                        if (EventWindowState != null) EventWindowState(FormWindowState.Normal);
                        break;
                    case 0x02:
                        if (EventWindowState != null) EventWindowState(FormWindowState.Maximized);
                        break;
                }
            }

            base.WndProc(ref message);
        }

        private IntPtr GetResizeMessage(Point position)
        {
            if (position.Y < cCaptionHeight)
                return (IntPtr)WinAPI.HTCAPTION;

            if (position.X >= ClientSize.Width - cGripSize && position.Y >= ClientSize.Height - cGripSize)
                return (IntPtr)WinAPI.HTBOTTOMRIGHT;

            if (position.X >= ClientSize.Width - cGripSize)
                return (IntPtr)WinAPI.HTRIGHT;

            if (position.Y >= ClientSize.Height - cGripSize)
                return (IntPtr)WinAPI.HTBOTTOM;

            return IntPtr.Zero;
        }

        protected virtual float GetScreenFontScale()
        {
            float scale;

            using (Graphics g = CreateGraphics())
            {
                scale = g.DpiX / 96.0f;
            }

            return scale;
        }

        protected virtual void LocalizeForm(CultureInfo cultureInfo)
        {
            Type type = GetType();
            ResourceManager manager = new ResourceManager(type);

            string[] properties = {"Text", "Title"};
            foreach (string property in properties)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    PropertyInfo property_info = field.FieldType.GetProperty(property);

                    if (property_info == null) continue;

                    object value = manager.GetObject(field.Name + "." + property_info.Name, cultureInfo);
                    if (value != null)
                    {
                        object o = field.GetValue(this);
                        if (o != null)
                        {
                            property_info.SetValue(o, value, null);
                        }
                    }
                }

                PropertyInfo propertyInfo = type.GetProperty(property);

                if (propertyInfo == null) continue;

                object val = manager.GetObject(@"$this." + propertyInfo.Name, cultureInfo);
                if (val != null)
                {
                    propertyInfo.SetValue(this, val, null);
                }
            }
        }

        public void BaseFormOnFormClosed(object sender, EventArgs args)
        {
            OpenForms.Remove(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

                FormClosed -= BaseFormOnFormClosed;
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        private void InitializeComponent()
        {
            SuspendLayout();


            Icon = RGWTalkIcon;
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(54, 57, 60);
            ControlBox = false;
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "BaseForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);

            FormClosed += BaseFormOnFormClosed;
        }

        #endregion
    }
}
