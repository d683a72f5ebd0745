namespace GUI
{
    using System.Windows;
    using System.Windows.Threading;

    using GUI.WPF.VisualLog;

    /// <summary>
    /// The visual log as the account commanders reach it: the dispatcher its messages go through and the
    /// logger that collects them (VisualLogWindow shows them).
    /// </summary>
    public sealed class VisualLoggerWindow
    {
        public static readonly VisualLoggerWindow Instance = new VisualLoggerWindow();

        public Dispatcher Dispatcher
        {
            get { return Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher; }
        }

        public IVisualLogger Logger
        {
            get { return VisualLoggerFactory.GetLogger(); }
        }
    }
}
