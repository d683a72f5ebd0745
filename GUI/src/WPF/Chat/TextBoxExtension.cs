using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Clipboard = System.Windows.Forms.Clipboard;
using TextDataFormat = System.Windows.Forms.TextDataFormat;
using NLog;

namespace GUI.WPF.Chat
{
	[LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
	public class TextBoxExtension : TextBox
	{
		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
		
		private MenuItem copyMenuItem;
		private MenuItem pasteMenuItem;
		
		public static DependencyProperty InputTextCaretIndexProperty;
		
		public static DependencyProperty IsKeyboardFocusProperty;
		
		public static readonly DependencyProperty SelectedTextProperty;

		/// <summary>
		/// Added handler. It is required to update InputCaretIndex dependency property
		/// during editing TextBox.
		/// </summary>
		public TextBoxExtension()
		{
			this.SelectionChanged += OnSelectionChanged;
		}

		private void ClipboardLog(string message)
		{
			if (Config.Config.ReadConfiguration().AdditionalLoggingEnabled)
			{
				try
				{
					string[] dataFormats = Clipboard.GetDataObject().GetFormats();
					System.Text.StringBuilder formats = new System.Text.StringBuilder();
					for (int cnt = 0; cnt < dataFormats.Length; cnt++)
					{
						formats.Append(dataFormats[cnt] + System.Environment.NewLine);
					}
					RLogger.Log(LogLevel.Info, message + System.Environment.NewLine + formats);
					if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
					{
						RLogger.Log(LogLevel.Info, string.Format("{0} text: {1}", message, Clipboard.GetText(TextDataFormat.UnicodeText)));
					}
					RLogger.Log(LogLevel.Info, string.Format("{0} text: {1}", message, GetTextFromClipboard()));
					string log = Clipboard.ContainsText() ? Clipboard.GetText() : "";
					RLogger.Log(LogLevel.Info, message + " Clipboard.GetText(): " + log);
				}
				catch (Exception ex)
				{
					RLogger.Log(LogLevel.Error, ex);
				}
			}
			
		}

		private string GetTextFromClipboard()
		{
			string win32clipboard = string.Empty;
			IDataObject data = System.Windows.Clipboard.GetDataObject();
			if (data.GetDataPresent(DataFormats.Text))
			{
				win32clipboard = (string) data.GetData(DataFormats.Text);
			}
			
			Exception threadEx = null;
			Thread staThread = new Thread(
			delegate(){
				try
				{
					IDataObject dataObj = System.Windows.Clipboard.GetDataObject();
					if (dataObj.GetDataPresent(DataFormats.Text))
					{
						win32clipboard = (string) dataObj.GetData(DataFormats.Text);
					}
				}
				catch (Exception ex)
				{
					threadEx = ex;
					RLogger.Log(LogLevel.Error, ex);
				}
			});
			staThread.SetApartmentState(ApartmentState.STA);
			staThread.Start();
			staThread.Join();
			
			return win32clipboard;
		}
		
		/// <summary>
		/// Occurs when a control's shortcut menu is displayed.
		/// It is required for disabling copy and paste menu
		/// buttons when there is no selected text or the clipboard is empty.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CopyMenuItem_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			TextBox txtbox = sender as TextBox;
			try
			{
				ClipboardLog("CopyMenuItem_ContextMenuOpening");
				copyMenuItem.IsEnabled = true;
				pasteMenuItem.IsEnabled = true;
				if (string.IsNullOrEmpty(txtbox.SelectedText))
				{
					copyMenuItem.IsEnabled = false;
				}
				if (string.IsNullOrEmpty(Clipboard.GetText()))
				{
					pasteMenuItem.IsEnabled = false;
				}
			}
			catch (Exception ex)
			{
				RLogger.Log(LogLevel.Error, ex);
			}
		}
		
		/// <summary>
		/// Handler for Key press event in TextBox.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TextBoxExtension_KeyDown(object sender, KeyEventArgs e)
		{
			if (!Config.Config.ReadConfiguration().MenuCopyPasteAllowed)
			{
				return;
			} 
			else
			{
				TextBox txtbox = sender as TextBox;
				try
				{
					if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
					{
						if (string.IsNullOrEmpty(txtbox.SelectedText)) {
							return;
						}
						CopyText();
						e.Handled = true;
					}
					else if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
					{
						ClipboardLog("TextBoxExtension_KeyDown");
						if (string.IsNullOrEmpty(Clipboard.GetText())) {
							return;
						}
						PasteText();
						e.Handled = true;
					}
				}
				catch (Exception ex)
				{
					RLogger.Log(LogLevel.Error, ex);
				}
			}
		}
		
		/// <summary>
		/// Handler for Click event of PasteMenuItem.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PasteMenuItem_Click(object sender, RoutedEventArgs e)
		{
			PasteText();
		}
		
		/// <summary>
		/// Handler for Click event of CopyMenuItem.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CopyMenuItem_Click(object sender, RoutedEventArgs e)
		{
			CopyText();
		}
		
		/// <summary>
		/// Handler for paste text. Required for inserting clipboard text
		/// at current caret position or replace selected text to
		/// clipboard text.
		/// </summary>
		private void PasteText()
		{
			try
			{
				string log = GetTextFromClipboard();
				int caret = CaretIndex;
				if (string.IsNullOrEmpty(SelectedText))
				{
					Text = Text.Insert(caret, log);
				}
				else
				{
					SelectedText = log;
				}
				CaretIndex = caret + log.Length;
			}
			catch (Exception ex)
			{
				RLogger.Log(LogLevel.Error, ex);
			}
		}
		
		/// <summary>
		/// Handler for copy text. Copy selected text to clipboard.
		/// </summary>
		private void CopyText()
		{
			try
			{
				string log = SelectedText;
				Clipboard.SetText(log);
			}
			catch (Exception ex)
			{
				RLogger.Log(LogLevel.Error, ex);
			}
		}
		
		
		/// <summary>
		/// Dependency property for current caret position in the editing TextBox.
		/// </summary>
		public int InputCaretIndex
		{
			get { return (int)GetValue(InputTextCaretIndexProperty); }
			set
			{
				SetValue(InputTextCaretIndexProperty, value);
			}
		}
		
		public bool IsKeyboardFocus
		{
			get { return (bool)GetValue(IsKeyboardFocusProperty); }
			set
			{
				SetValue(IsKeyboardFocusProperty, value);
			}
		}
		
		/// <summary>
		/// Dependency property fot SelectedText.
		/// </summary>
		public string SelectedTextEx
		{
			get { return (string)GetValue(SelectedTextProperty); }
			set
			{
				SetValue(SelectedTextProperty, value);
			}
		}
		
		/// <summary>
		/// Handler for post update of SelectedTextEx and InputCaretIndex dependency properties.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelectionChanged(object sender, RoutedEventArgs e)
		{
			InputCaretIndex = ((TextBox)sender).CaretIndex;
			SelectedTextEx = SelectedText;
		}
		
		/// <summary>
		/// Handler for Changed event of InputTextCaretIndexProperty.
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnPropertyChanged(DependencyObject d,
		                                       DependencyPropertyChangedEventArgs e)
		{
		    TextBoxExtension txtBox = d as TextBoxExtension;
		    int _newValue = (int)e.NewValue;
		    if (txtBox != null)
		    {
		    	if (txtBox.SelectionLength > 0)
		    	{
		    		return;
		    	}
		        txtBox.CaretIndex = _newValue;
		        txtBox.Focus();
		    }
		}
		
		/// <summary>
		/// Handler for Changed event of IsKeyboardFocus.
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnPropertyChangedFocus(DependencyObject d,
		                                       DependencyPropertyChangedEventArgs e)
		{
			TextBoxExtension txtBox = d as TextBoxExtension;
			if ( txtBox != null && (bool)e.NewValue )
			{
				txtBox.Focus();
			}
		}
		
		static TextBoxExtension()
		{
			InputTextCaretIndexProperty = DependencyProperty.Register("InputCaretIndex", typeof(int), 
			                                                          typeof(TextBoxExtension),
			                                                          new PropertyMetadata(new PropertyChangedCallback(OnPropertyChanged)));
			
			SelectedTextProperty = DependencyProperty.Register("SelectedTextEx", typeof(string),
			                                                   typeof(TextBoxExtension),
			                                                   new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
			
			IsKeyboardFocusProperty = DependencyProperty.Register("IsKeyboardFocus", typeof(bool),
			                                                      typeof(TextBoxExtension),
			                                                      new PropertyMetadata(new PropertyChangedCallback(OnPropertyChangedFocus)));
		}
	}
}
