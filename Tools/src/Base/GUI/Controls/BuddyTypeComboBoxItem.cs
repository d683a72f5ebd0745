using ElleLia.Enums;

namespace Tools.Base.GUI.Controls
{
	class BuddyTypeComboBoxItem : ComboBoxExItem
	{
		BuddyType _protocol;
		public BuddyType Protocol
		{
			get
			{
				return _protocol;
			}
			set
			{
				_protocol = value;
			}
		}
		public BuddyTypeComboBoxItem(string label, int imageIndex, BuddyType buddyType)
		: base(label, imageIndex)
		{	
			Protocol = buddyType;
		}
	}
}
