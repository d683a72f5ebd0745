using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;


namespace GUI.WPF.Chat
{
	[LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
	public class WebBrowserHelper
	{
		public static readonly DependencyProperty HtmlProperty =
			DependencyProperty.RegisterAttached("Html", typeof(ScriptingHelper), typeof(WebBrowserHelper), new FrameworkPropertyMetadata(HtmlPropertyChanged));

		/// <summary>
		/// Handler for Changed event of HtmlProperty.
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void HtmlPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			WebBrowser webBrowser = d as WebBrowser;
			ScriptingHelper chat = e.NewValue as ScriptingHelper;
			if (webBrowser != null && chat != null) {
				chat.Control = webBrowser;
				webBrowser.LoadCompleted += Browser_LoadCompleted;
				webBrowser.ObjectForScripting = chat;
				webBrowser.NavigateToString(chat.Html);
				// handlers for closed tabs
				webBrowser.Unloaded += Browser_Unloaded;
			}
		}
		
		/// <summary>
		/// Handler for Unloaded event. Unloaded event arises when tab is closed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void Browser_Unloaded(object sender, RoutedEventArgs e)
		{
			WebBrowser browser = sender as WebBrowser;
			if (browser != null) {
				// remove handler
				browser.Unloaded -= Browser_Unloaded;
				ChatContent dataContext = browser.DataContext as ChatContent;
				if (dataContext != null) {
					dataContext.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Handler for LoadCompleted event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void Browser_LoadCompleted(object sender, NavigationEventArgs e)
		{
			WebBrowser browser = sender as WebBrowser;
			if (browser != null )
			{
				// remove handler
				browser.LoadCompleted -= Browser_LoadCompleted;
				// update chat content document
				InitChatContent(browser);
			}
		}
		
		/// <summary>
		/// Initializes the chat content view model with the browser document.
		/// </summary>
		/// <param name="browser"></param>
		private static void InitChatContent(WebBrowser browser)
		{
			ChatContent content = browser.DataContext as ChatContent;
			if (content != null && !content.IsInited) {
				content.InitDocument(new WebDocument(browser.Document as mshtml.IHTMLDocument2));
			}
		}
		
		public WebBrowserHelper()
		{
		}
		
		/// <summary>
		/// Gets the Html attached property value.
		/// </summary>
		public static ScriptingHelper GetHtml(DependencyObject obj)
		{
			return (ScriptingHelper)obj.GetValue(HtmlProperty);
		}
		
		public static void SetHtml(DependencyObject obj, ScriptingHelper value)
		{
			obj.SetValue(HtmlProperty, value);
		}
	}
}
