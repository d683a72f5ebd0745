using System.Collections.Generic;
using System.Windows.Controls;
using ElleLia.SocialMedia;

namespace GUI.WPF.TimeLine
{
    /// <summary>
    /// The list of a social timeline's posts.
    /// </summary>
    public partial class TimeLineControl : UserControl
    {
        public TimeLineControl()
        {
            InitializeComponent();
        }

        public IList<ITimeLineContent> Items
        {
            get { return UIItems.ItemsSource as IList<ITimeLineContent>; }
            set { UIItems.ItemsSource = value; }
        }
    }
}
