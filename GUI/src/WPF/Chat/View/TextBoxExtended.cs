/*
 * A plain TextBox subclass that adds no members or behaviour.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using TextBox = System.Windows.Controls.TextBox;

namespace GUI.WPF.Chat.View
{
	[LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
	public class TextBoxExtended : TextBox
	{
		public TextBoxExtended()
		{
		}
	}
}
