using GUI.WPF.TimeLine.PostForm.Interfaces;

namespace GUI.WPF.TimeLine.PostForm.ViewModel
{
    /// <summary>A social account a post can go to, checked when the post goes there.</summary>
    public class SocialItem : ICheckedItem
    {
        public SocialItem(ISocialSubItem account)
        {
            Account = account;
        }

        public ISocialSubItem Account { get; private set; }

        public bool IsChecked { get; set; }
    }
}
