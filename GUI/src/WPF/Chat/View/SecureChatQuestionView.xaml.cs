using System.ComponentModel;
using System.Windows;
using GUI.WPF.Chat.ViewModel;


namespace GUI.WPF.Chat.View
{
	[LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
	public partial class SecureChatQuestionView : Window
	{
		public bool ClosedByClickOnButtons
		{
			get; private set;
		}
		
		public SecureChatQuestionView()
		{
			InitializeComponent();
			
			ClosedByClickOnButtons = false;
		}
		
		/// <summary>
		/// Handler for Yes button. It is required to update view model and close window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void Yes_Button_Click(object sender, RoutedEventArgs e)
		{
			SecureChatQuestionViewModel model = DataContext as SecureChatQuestionViewModel;
			if (model != null)
			{
				model.SaveHistory = true;
			}
			CloseWindow();
		}
		
		/// <summary>
		/// Handler for No button. It is required to close window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void No_Button_Click(object sender, RoutedEventArgs e)
		{
			CloseWindow();
		}
		
		/// <summary>
		/// Close Window and updates ClosedByClickOnButtons property.
		/// </summary>
		private void CloseWindow()
		{
			ClosedByClickOnButtons = true;
			Close();
		}
	}
}
