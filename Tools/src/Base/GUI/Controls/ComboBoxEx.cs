using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tools.Base.GUI.Controls
{
	public class ComboBoxEx : ComboBox
	{
		ImageList _imageList;

		public ComboBoxEx()
		{
			this._imageList = new ImageList();
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}
		public ImageList ImageList
		{
			get
			{
				return _imageList;
			}
			set
			{
				_imageList = value;
			}
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e != null)
			{
				e.DrawBackground();
				e.DrawFocusRectangle();

				var imageSize = _imageList.ImageSize;
				var bounds = e.Bounds;

				try
				{
					var item = (ComboBoxExItem)Items[e.Index];
					if (item.ImageIndex != -1)
					{
						_imageList.Draw(e.Graphics, bounds.Left, bounds.Top, item.ImageIndex);
					}
					using (var brush = new SolidBrush(e.ForeColor))
					{
						e.Graphics.DrawString(item.Item.ToString(), e.Font, brush, bounds.Left + imageSize.Width, bounds.Top);
					}
				}
				catch
				{
					using (var brush = new SolidBrush(e.ForeColor))
					{
                        e.Graphics.DrawString(e.Index != -1 ? Items[e.Index].ToString() : this.Text, e.Font, brush, bounds.Left, bounds.Top);
                    }
				}
			}
			base.OnDrawItem(e);
		}
	}

}
