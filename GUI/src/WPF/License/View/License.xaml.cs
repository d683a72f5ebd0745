/*
 * Code-behind that copies radio button state into the view model's local-licence flag.
 */
using System.Windows;
using System.Windows.Controls;
using GUI.WPF.ViewModel;

namespace GUI.WPF.License.View
{
	/// <summary>
	/// Interaction logic for License.xaml
	/// </summary>
	public partial class License
	{
		public License()
		{
			InitializeComponent();
		}

		private void Ok_Clicked(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// All radio buttons share these handlers, so any checked one sets the flag true and any
		/// unchecked one sets it false; without a LicenseViewModel as DataContext nothing happens.
		/// </summary>
		private void LocallChecked(object sender, RoutedEventArgs e)
		{
			var model = DataContext as LicenseViewModel;
			if(model != null)
				model.IsLocalLicense = true;
		}

		private void LocallUnChecked(object sender, RoutedEventArgs e)
		{
			var model = DataContext as LicenseViewModel;
			if(model != null)
				model.IsLocalLicense = false;
		}
	}
}
