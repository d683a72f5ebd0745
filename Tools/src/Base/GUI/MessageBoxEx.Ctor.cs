using System.Drawing;
using System.Windows.Forms;
using Tools.Base.GUI.Controls;

namespace Tools.Base.GUI
{
	public partial class MessageBoxEx
	{
		public MessageBoxEx(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			InitializeComponent();
			_lText.Text = text;
			Text = caption;
			_titleBar.Text = caption;
			_pbIcon.BackgroundImage = GetIcon(icon);
			_pbIcon.Visible = _pbIcon.BackgroundImage != null;

			// The button row lays out right to left: the first button stands rightmost.
			ButtonEx[] row = GetButtons(buttons);
			foreach (ButtonEx button in row)
			{
				_tlpControl.Controls.Add(button);
			}
			AcceptButton = row[row.Length - 1];
			CancelButton = row[0];
		}

		private ButtonEx[] GetButtons(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel:
					return new[] { _bCancel, _bOK };
				case MessageBoxButtons.AbortRetryIgnore:
					return new[] { _bIgnore, _bRetry, _bAbort };
				case MessageBoxButtons.YesNoCancel:
					return new[] { _bCancel, _bNo, _bYes };
				case MessageBoxButtons.YesNo:
					return new[] { _bNo, _bYes };
				case MessageBoxButtons.RetryCancel:
					return new[] { _bCancel, _bRetry };
				default:
					return new[] { _bOK };
			}
		}

		private static Image GetIcon(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error:
					return Properties.Resources.Error;
				case MessageBoxIcon.Question:
					return Properties.Resources.Question;
				case MessageBoxIcon.Warning:
					return Properties.Resources.Warning;
				case MessageBoxIcon.Information:
					return Properties.Resources.Information;
				default:
					return null;
			}
		}
	}
}
