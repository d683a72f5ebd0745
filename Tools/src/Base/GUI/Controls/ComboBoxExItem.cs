namespace Tools.Base.GUI.Controls
{
	public class ComboBoxExItem
	{
		public object Item { get; }

		public int ImageIndex { get; }

		public ComboBoxExItem(object item, int imageIndex)
		{
			Item = item;
			ImageIndex = imageIndex;
		}

		public override string ToString()
		{
			return Item == null ? string.Empty : Item.ToString();
		}
	}
}
