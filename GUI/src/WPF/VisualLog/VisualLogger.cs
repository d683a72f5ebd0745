using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace GUI.WPF.VisualLog
{
    public class LogItem
    {
        public LogItem(string message)
        {
            Time = DateTime.Now;
            Message = message;
        }

        public DateTime Time { get; private set; }

        public string Message { get; private set; }

        public override string ToString()
        {
            return string.Format("{0:HH:mm:ss} {1}", Time, Message);
        }
    }

    public class LogItemArgs : EventArgs
    {
        public LogItemArgs(LogItem item)
        {
            Item = item;
        }

        public LogItem Item { get; private set; }
    }

    /// <summary>
    /// Gives the one visual logger that collects the messages the log window shows
    /// </summary>
    public static class VisualLoggerFactory
    {
        private static readonly IVisualLogger RLogger = new VisualLogger();

        public static IVisualLogger GetLogger()
        {
            return RLogger;
        }

        private class VisualLogger : IVisualLogger
        {
            public event EventHandler<LogItemArgs> AddedItem;

            public ObservableCollection<LogItem> Logs { get; } = new ObservableCollection<LogItem>();

            public void Log(string message)
            {
                var item = new LogItem(message);
                var dispatcher = Application.Current?.Dispatcher;
                if (dispatcher != null && !dispatcher.CheckAccess())
                    dispatcher.BeginInvoke(new Action(() => Add(item)));
                else
                    Add(item);
            }

            private void Add(LogItem item)
            {
                Logs.Add(item);
                AddedItem?.Invoke(this, new LogItemArgs(item));
            }
        }
    }
}
