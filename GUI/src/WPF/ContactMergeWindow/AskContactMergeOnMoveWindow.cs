/*
 * Asked when contacts are moved into a group that already holds a contact of the same name:
 * Yes (DialogResult true) merges the moved contact into that one, No moves it as it is.
 */
namespace GUI.WPF.ContactMergeWindow
{
    using System.Windows;
    using System.Windows.Controls;
    using DataStore;
    using Localization = Locale.Localization;

    public class AskContactMergeOnMoveWindow : Window
    {
        public AskContactMergeOnMoveWindow(Contact movedContact, Contact sameContact)
        {
            Title = sameContact.Display_Name;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            var yes = new Button { Content = Localization.GetString("Yes"), IsDefault = true, MinWidth = 75, Margin = new Thickness(5) };
            yes.Click += (sender, e) => DialogResult = true;
            var no = new Button { Content = Localization.GetString("No"), IsCancel = true, MinWidth = 75, Margin = new Thickness(5) };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(yes);
            buttons.Children.Add(no);

            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new TextBlock
            {
                Text = string.Format("\"{0}\" is already in this group. Merge \"{1}\" into it?", sameContact.Display_Name, movedContact.Display_Name),
                Margin = new Thickness(5)
            });
            panel.Children.Add(buttons);
            Content = panel;
        }
    }
}
