using System;
using ElleLia.SocialMedia;

namespace PelnoTro.UI.Control.TimeLine
{
    public class ActionEventArgs : EventArgs
    {
        public ActionEventArgs(ITimeLineContent post)
        {
            Content = post;
        }

        public ITimeLineContent Content { get; private set; }
    }
}
