using System.ComponentModel;
using System.Windows;
using GUI.WPF.ViewModel;
using PelnoTro.UI.Control.TimeLine.Command;

namespace GUI.WPF.Chat.ViewModel
{
	[LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
	public class MenuItemViewModel : ViewModelBase
	{
		private Visibility _visibility;
		
		public MenuItemViewModel()
		{
			_visibility = Visibility.Visible;
		}
		
		/// <summary>
		/// Get or set menu item title.
		/// </summary>
		public string Title { get; set;}
		
		/// <summary>
		/// Get or set menu item command.
		/// </summary>
		public UpdateCommand Command { get; set; }
		
		/// <summary>
		/// Get or set menu item visibility.
		/// </summary>
		public Visibility Visibility
		{
			get
			{
				return _visibility;
			}
			set
			{
				_visibility = value;
				OnPropertyChanged("Visibility");
			}
		}
	}
}
