using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;
using Tools.Properties;

namespace Tools.Base.GUI.Controls
{
	public class ButtonEx : BaseButton
	{
		#region Constants

		public const int RDefaultButtonWidth = 75;
		public const int RDefaultButtonHeight = 25;

		protected static readonly Color RSelectedColor = Color.FromArgb(81, 118, 159);
		private static readonly Color RSelectedTopColor = Color.FromArgb(126, 127, 128);
		private static readonly Color RSelectedButtonColor = Color.FromArgb(62, 60, 60);
		#endregion

		#region Instance variables
		private static readonly Image _normalStateImageLeft = Resources.button_normal_left_corner;
		private static readonly Image _normalStateImageMiddle = Resources.button_normal_middle_bg;
		private static readonly Image _normalStateImageRight = Resources.button_normal_right_corner;

		private static readonly Image _activeStateImageLeft = Resources.button_active_left_corner;
		private static readonly Image _activeStateImageMiddle = Resources.button_active_middle_bg;
		private static readonly Image _activeStateImageRight = Resources.button_active_right_corner;

		private static readonly Image _clickedStateImageLeft = Resources.button_clicked_left_corner;
		private static readonly Image _clickedStateImageMiddle = Resources.button_clicked_middle_bg;
		private static readonly Image _clickedStateImageRight = Resources.button_clicked_right_corner;
		#endregion

		#region Initializers
		public ButtonEx()
		{
			this.Size = new Size(RDefaultButtonWidth, RDefaultButtonHeight);
		}

		#endregion

		#region Drawers
		protected override void DrawSelectedMode(Graphics graphics, Rectangle bounds)
		{
			using (var _borderPen = new Pen(RSelectedColor))
			{
				var _borderBounds = bounds;
				_borderBounds.Y -= 1;
				_borderBounds.X -= 1;
				_borderBounds.Width += 1;

				DrawRoundedRectangle(graphics, _borderBounds, 6, _borderPen);
			}


			using (var _topPen = new Pen(RSelectedTopColor))
			{
				var _topBounds = bounds;
				_topBounds.Width -= 1;

				DrawTop(graphics, _topBounds, 3, _topPen);
			}

			using (var _buttonPen = new Pen(RSelectedButtonColor))
			{
				var _buttonBounds = bounds;
				_buttonBounds.Width -= 1;
				_buttonBounds.Height -= 2;

				DrawBottom(graphics, _buttonBounds, 3, _buttonPen);
			}

		}

		private static void DrawTop(Graphics graphics, Rectangle bounds, int cornerRadius, Pen drawPen)
		{
			ApplyRoundedProperties(ref bounds, ref drawPen);

			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddArc(bounds.X, bounds.Y, cornerRadius, cornerRadius, 180, 90);
				graphics.DrawPath(drawPen, path);
				path.Reset();
				path.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y, cornerRadius, cornerRadius, 270, 90);
				graphics.DrawPath(drawPen, path);
			}
		}

		private static void DrawBottom(Graphics graphics, Rectangle bounds, int cornerRadius, Pen drawPen)
		{
			ApplyRoundedProperties(ref bounds, ref drawPen);

			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
				graphics.DrawPath(drawPen, path);
				path.Reset();
				path.AddArc(bounds.X, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
				graphics.DrawPath(drawPen, path);
			}
		}
		private static void DrawRoundedRectangle(Graphics graphics, Rectangle bounds, int cornerRadius, Pen drawPen)
		{
			ApplyRoundedProperties(ref bounds, ref drawPen);
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddArc(bounds.X, bounds.Y, cornerRadius, cornerRadius, 180, 90);
				path.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y, cornerRadius, cornerRadius, 270, 90);
				path.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
				path.AddArc(bounds.X, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
				path.CloseAllFigures();
				graphics.DrawPath(drawPen, path);
			}
		}

		private static void ApplyRoundedProperties(ref Rectangle bounds, ref Pen drawPen)
		{
			var _penWidthCeiling = Convert.ToInt32(Math.Ceiling(drawPen.Width));
			bounds = Rectangle.Inflate(bounds, -1 * _penWidthCeiling, -1 * _penWidthCeiling);
			drawPen.StartCap = drawPen.EndCap = LineCap.Round;
		}

		protected override void DrawNormalBackground(Graphics graphics, Rectangle bounds)
		{
			CombineImages(graphics, bounds,
				_normalStateImageLeft,
				_normalStateImageMiddle,
				_normalStateImageRight);
		}
		protected override void DrawActiveBackground(Graphics graphics, Rectangle bounds)
		{
			CombineImages(graphics, bounds,
				_activeStateImageLeft,
				_activeStateImageMiddle,
				_activeStateImageRight);
		}

		protected override void DrawClickedBackground(Graphics graphics, Rectangle bounds)
		{
			CombineImages(graphics, bounds,
				_clickedStateImageLeft,
				_clickedStateImageMiddle,
				_clickedStateImageRight);
		}
		#endregion

		#region Utility methods
		protected static void CombineImages(Graphics graphics, Rectangle bounds, Image leftImage, Image middleImage, Image rightImage)
		{
			var _oldInterpolationMode = graphics.InterpolationMode;
			var _oldPixelOffsetMode = graphics.PixelOffsetMode;
			graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
			graphics.PixelOffsetMode = PixelOffsetMode.Half;

			var _leftBounds = new Rectangle
			{
				X = bounds.X,
				Y = bounds.Y,
				Width = leftImage.Width,
				Height = bounds.Height
			};

			graphics.DrawImage(leftImage, _leftBounds);

			var _rightBounds = new Rectangle
			{
				X = bounds.X + bounds.Width - rightImage.Width,
				Y = bounds.Y,
				Width = rightImage.Width,
				Height = bounds.Height
			};

			graphics.DrawImage(rightImage, _rightBounds);

			var _middleBounds = new Rectangle
			{
				X = bounds.X + leftImage.Width,
				Y = bounds.Y,
				Width = bounds.Width - leftImage.Width - rightImage.Width,
				Height = bounds.Height
			};

			graphics.DrawImage(middleImage, _middleBounds);

			graphics.InterpolationMode = _oldInterpolationMode;
			graphics.PixelOffsetMode = _oldPixelOffsetMode;
		}
		#endregion
	}
}
