using System;
using System.Windows.Controls;
using System.Windows.Input;
using GUI.WPF.Chat.ViewModel;

namespace GUI.WPF.Chat.View
{
    /// <summary>
    /// The window of the open one-to-one chats; ChatController creates, shows and hides it.
    /// Return sends the typed text, Ctrl+Return starts a new line.
    /// </summary>
    public partial class ChatWindow
    {
        public ChatWindow()
        {
            InitializeComponent();
        }

        private void UITabControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var textbox = e.OriginalSource as TextBox;
            if (textbox == null || e.Key != Key.Return)
            {
                return;
            }
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                var caretIndex = textbox.CaretIndex;
                textbox.Text = textbox.Text.Insert(caretIndex, Environment.NewLine);
                textbox.CaretIndex = caretIndex + Environment.NewLine.Length;
            }
            else
            {
                var viewModel = DataContext as ChatViewModel;
                if (viewModel != null && viewModel.SelectedItem != null)
                {
                    viewModel.SelectedItem.SendCommand.Execute(null);
                }
            }
            e.Handled = true;
        }
    }
}
