using System;
using GUI.WPF.ViewModel;

namespace GUI.WPF.TimeLine.SchedulePost.Model
{
    /// <summary>
    /// One waiting scheduled post as the scheduled-posts window lists it.
    /// </summary>
    public class ScheduledPostDataViewModel : ViewModelBase
    {
        public ScheduledPostDataViewModel(int postId, string message, DateTime timeToPost, string accounts)
        {
            PostID = postId;
            Message = message;
            TimeToPost = timeToPost;
            Accounts = accounts;
        }

        public int PostID { get; private set; }

        public string Message { get; private set; }

        public DateTime TimeToPost { get; private set; }

        public string Accounts { get; private set; }
    }
}
