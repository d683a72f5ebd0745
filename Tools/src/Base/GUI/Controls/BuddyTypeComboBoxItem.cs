using ElleLia.Enums;

namespace Tools.Base.GUI.Controls
{
	class BuddyTypeComboBoxItem : ComboBoxExItem
	{
		BuddyType x;
		public BuddyType Protocol
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
			}
		}
		public BuddyTypeComboBoxItem(string label, int imageIndex, BuddyType buddyType)
		: base((object)label, imageIndex)
		{	
			Protocol = buddyType;
		}
	}
}
