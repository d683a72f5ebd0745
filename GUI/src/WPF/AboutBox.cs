namespace GUI.WPF
{
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>The about window: the program's name and version.</summary>
    public class AboutBox : Window
    {
        public AboutBox()
        {
            AssemblyName name = Assembly.GetEntryAssembly()?.GetName() ?? Assembly.GetExecutingAssembly().GetName();
            Title = "About " + name.Name;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Content = new TextBlock { Text = name.Name + " " + name.Version, Margin = new Thickness(24) };
        }
    }
}
