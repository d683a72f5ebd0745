using System;

namespace ElleLia.SocialMedia.Manager
{
    public class SocialManagerEventArgs : EventArgs
    {
    }
}
