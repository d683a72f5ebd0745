/*
 * Gives every Twitter timeline item a TwitterRepresenter, built from the item, the manager's
 * Twitter commands and the shared collection. The constructor keeps the manager's own Items
 * collection and subscribes to its Adding event, so new items get a representer as they arrive. It
 * then walks the items already present.
 */
using GUI.WPF.TimeLine.Twitter;
using PelnoTro.SocialMedia.Twitter;
using ElleLia.SocialMedia;
using System.Collections.ObjectModel;
using PelnoTro.Resources;
using PelnoTro.SocialMedia.Infrastructure;

namespace GUI.WPF.SocialMedia
{
    public class TwitterContainer
    {
        private readonly TwitterManager _manager;
        ObservableCollection<ITimeLineContent> _collection; 
        public TwitterContainer(TwitterManager twitter)
        {
            _manager = twitter;
            _collection = twitter.Items;
            // Subscribing before InitCollection lets Adding cover items added from now on, while
            // the loop covers those already held.
            _manager.Items.Adding += Adding;
            InitCollection();
        }

        void Adding(object sender, SocialItemArgs<ITimeLineContent> e)
        {
            SetRepresenter(e.Item);
        }

        private void InitCollection()
        {
            foreach (var item in _collection)
            {
                SetRepresenter(item);
            }
        }

        private void SetRepresenter(ITimeLineContent item)
        {
            var post = item as SocialPost;
            if (item != null)
                item.GuiRepresenter = new TwitterRepresenter(post, _manager.TwitterCommands, _collection);
        }

        /// <summary>
        /// Collection of social posts
        /// </summary>
        public ObservableCollection<ITimeLineContent> Items
        {
            get { return _collection; }
        }

    }
}
