using System.Drawing;
using System.Windows.Forms;
using Tools.Properties;

namespace Tools.Base.GUI.Controls
{
	public class CustomButton2 : BaseButton
	{
		public const int RDefultToolTipButtonWidth = 25;
		public const int RDefaultToolTipButtonHeight = 23;

		private static Image _normalStateImage = Resources.tool_button_normal;
		private static Image _clickedStateImage = Resources.tool_button_clicked;
		private static Image _activeStateImage = Resources.tool_button_active;

		public CustomButton2()
		{
			this.Size = new Size(RDefultToolTipButtonWidth, RDefaultToolTipButtonHeight);
			this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}
		protected override void DrawNormalBackground(Graphics graphics, Rectangle bounds)
		{
			graphics.DrawImage(_normalStateImage, bounds);
		}
		protected override void DrawActiveBackground(Graphics graphics, Rectangle bounds)
		{
			graphics.DrawImage(_activeStateImage, bounds);
		}

		protected override void DrawClickedBackground(Graphics graphics, Rectangle bounds)
		{
			graphics.DrawImage(_clickedStateImage, bounds);
		}
	}
}
