/*
 * Hosts the video ActiveX control in a Windows Forms window and forwards Active, Play and Stop to
 * its IVideoControl interface. AxHost calls AttachInterfaces once the control exists, and that
 * method sets ocx. Until ocx is set, every member throws InvalidActiveXStateException.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VellaNix;
using System.ComponentModel;

namespace AxVellaNix
{
    [ClsidAttribute("{296848ac-af43-44f2-80ac-1d7d56315b48}")]
    [DesignTimeVisible(true)]
    public class AxVideoControl : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces casts GetOcx successfully, and it stays null if that fails,
        /// so the members keep throwing.
        /// </summary>
        private VellaNix.IVideoControl ocx = null;

        public AxVideoControl() : base("296848ac-af43-44f2-80ac-1d7d56315b48")
        {
        }

        //Property handlers
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual bool Active
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Active;
            }
        }

        /// <summary>
        /// The width, height and frame rate go to the control without any checks.
        /// </summary>
        public virtual void Play(int width, int height, int frameRate)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Play", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Play(width, height, frameRate);
        }

        public virtual void Stop()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Stop();
        }

        /// <summary>
        /// Any failure in GetOcx or in the cast is swallowed, which leaves ocx null. The failure
        /// then shows up as InvalidActiveXStateException on each member call rather than when the
        /// control is created.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (VellaNix.IVideoControl)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
