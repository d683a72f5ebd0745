using System.Collections.ObjectModel;
using System.Windows.Input;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Twitter;
using GUI.WPF.TimeLine.Twitter.Command;
using PelnoTro.UI.Control.TimeLine;

namespace GUI.WPF.TimeLine.Twitter
{
    /// <summary>
    /// What the timeline shows of a tweet: the post and the Twitter commands on it.
    /// </summary>
    public class TwitterRepresenter : IGuiPostRepresenter, IControlController
    {
        private readonly ObservableCollection<ITimeLineContent> _collection;

        public TwitterRepresenter(SocialPost post, ITwitterCommand commands, ObservableCollection<ITimeLineContent> collection)
        {
            Post = post;
            _collection = collection;
            Enable = true;
            RetweetCommand = new TwitterRetweetCommand(commands, post, this);
            FavoriteCommand = new TwitterFavoriteCommand(commands, post, this);
            ReplyCommand = new TwitterReplyCommand(commands, post);
            SendToGroupWiseCommand = new TwitterSendToGroupWiseCommand(commands, post);
        }

        public SocialPost Post { get; private set; }

        public bool Enable { get; set; }

        public ICommand RetweetCommand { get; private set; }

        public ICommand FavoriteCommand { get; private set; }

        public ICommand ReplyCommand { get; private set; }

        public ICommand SendToGroupWiseCommand { get; private set; }

        public object GetRepresentation()
        {
            return this;
        }

        public void UpdateText()
        {
        }

        public void UpdateDate()
        {
        }
    }
}
