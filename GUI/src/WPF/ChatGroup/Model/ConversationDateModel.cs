namespace GUI.WPF.ChatGroup.Model
{
    using System;
    using System.Collections;
    using System.ComponentModel;

    /// <summary>
    /// When a group conversation started and ended (stored in UTC, shown in local time)
    /// </summary>
    public class ConversationDateModel
    {
        public ConversationDateModel(DateTime start, DateTime? end)
        {
            Start = start;
            End = end;
        }

        public static ConversationDateModel UtcNow => new ConversationDateModel(DateTime.UtcNow, null);

        public DateTime Start { get; private set; }

        public DateTime? End { get; private set; }

        public override string ToString()
        {
            return Start.ToLocalTime().ToString("g");
        }
    }

    /// <summary>
    /// Sorts conversations by their start date
    /// </summary>
    public class ConversationDateSorter : IComparer
    {
        public ListSortDirection SortDirection { get; set; }

        public int Compare(object x, object y)
        {
            var first = ((ConversationItemModel)x).ConversationDate.Start;
            var second = ((ConversationItemModel)y).ConversationDate.Start;
            return SortDirection == ListSortDirection.Ascending ? first.CompareTo(second) : second.CompareTo(first);
        }
    }
}
