using System.Windows;
using System.Windows.Controls;

namespace GUI.WPF.VisualLog
{
    /// <summary>
    /// Shows the messages of the visual logger
    /// </summary>
    public class VisualLogWindow : Window
    {
        public VisualLogWindow()
        {
            Title = "Log";
            Width = 600;
            Height = 400;
            var logger = VisualLoggerFactory.GetLogger();
            var list = new ListBox { ItemsSource = logger.Logs };
            System.EventHandler<LogItemArgs> scroll = (s, e) => list.ScrollIntoView(e.Item);
            logger.AddedItem += scroll;
            Closed += (s, e) => logger.AddedItem -= scroll;
            Content = list;
        }
    }
}
