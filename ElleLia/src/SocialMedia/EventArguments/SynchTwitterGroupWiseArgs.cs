using System;
using ElleLia.SocialMedia.DataTransferObjects;

namespace ElleLia.SocialMedia.EventArguments
{
    /// <summary>
    /// Event argument for syncronizing Twitter's status as Posts
    /// </summary>
    public class SynchTwitterGroupWiseArgs : EventArgs
    {
        /// <summary>
        /// Gets Twit Post that need to save in local storage
        /// </summary>
        public TwitterPostDTO Post { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SynchTwitterGroupWiseArgs" /> class.
        /// </summary>
        /// <param name="post">Twit post</param>
        public SynchTwitterGroupWiseArgs(TwitterPostDTO post)
        {
            this.Post = post;
        }
    }
}
