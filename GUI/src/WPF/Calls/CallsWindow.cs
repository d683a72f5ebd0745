using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GUI.WPF.Calls
{
    /// <summary>
    /// The calls window: the number box, the keypad and the call and hang-up buttons of CallsViewModel.
    /// </summary>
    public class CallsWindow : Window
    {
        private static readonly string[] RKeys = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "*", "0", "#" };

        public CallsWindow()
        {
            Width = 240;
            SizeToContent = SizeToContent.Height;
            SetBinding(TitleProperty, new Binding("Title"));
            var panel = new StackPanel();
            var number = new TextBox();
            number.SetBinding(TextBox.TextProperty, new Binding("PhoneNumber") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            panel.Children.Add(number);
            var keypad = new UniformGrid { Columns = 3 };
            foreach (var key in RKeys)
            {
                var button = new Button { Content = key, CommandParameter = key };
                button.SetBinding(Button.CommandProperty, new Binding("SendDTMFCommand"));
                keypad.Children.Add(button);
            }
            panel.Children.Add(keypad);
            panel.Children.Add(CommandButton("Call", "CallCommand"));
            panel.Children.Add(CommandButton("Hang up", "HangUpCommand"));
            Content = panel;
        }

        private static Button CommandButton(string text, string command)
        {
            var button = new Button { Content = text };
            button.SetBinding(Button.CommandProperty, new Binding(command));
            return button;
        }
    }
}
