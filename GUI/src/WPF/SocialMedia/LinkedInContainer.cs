using System.Collections.ObjectModel;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Manager;
using PelnoTro.SocialMedia.LinkedIn;

namespace GUI.WPF.SocialMedia
{
    /// <summary>
    /// The LinkedIn timeline: the posts of each account's connector that the LinkedIn manager adds.
    /// </summary>
    public class LinkedInContainer
    {
        private readonly LinkedinPostCollection _collection = new LinkedinPostCollection();

        public LinkedInContainer(ISocialManager manager)
        {
            manager.OnConnectorAdded += ConnectorAdded;
        }

        private void ConnectorAdded(object sender, SocialManagerEventArgs e)
        {
            var connector = e.Client as LinkedInConnector;
            if (connector != null)
            {
                connector.Posts.Adding += (s, item) => _collection.Add(item.Item);
            }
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
