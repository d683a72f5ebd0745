using ElleLia.Enums;

namespace GUI.WPF.ContactDetails.Model
{
    /// <summary>One entry of a buddy's kind list: the kind and the text shown for it.</summary>
    public class ComboBoxItemWithPicture
    {
        public ComboBoxItemWithPicture(BuddyType buddyType)
        {
            BuddyType = buddyType;
            Text = buddyType.ToString();
        }

        public BuddyType BuddyType { get; private set; }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

}
