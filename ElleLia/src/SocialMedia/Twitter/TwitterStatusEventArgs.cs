using System;

namespace ElleLia.SocialMedia.Twitter
{
    public class TwitterStatusEventArgs : EventArgs
    {
        public TwitterStatusEventArgs(string statusMessage)
        {
            StatusMessage = statusMessage;
        }

        public string StatusMessage { get; private set; }
    }

    public class SocialPostParameters
    {
    }
}
