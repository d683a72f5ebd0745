using System;
using System.Threading.Tasks;
using System.Windows;

namespace GUI.WPF.Presenters
{
    /// <summary>
    /// Work of the wait window: shows the message and, when given a task, runs it in the background
    /// and closes the window when it ends. The task polls the cancel check it is handed.
    /// </summary>
    public class WaitWindowPresenter
    {
        private readonly WaitWindow _view;
        private volatile bool _cancelled;

        /// <summary>A window closed by its owner when the owner's work ends.</summary>
        public WaitWindowPresenter(WaitWindow view, string message, bool canCancel)
        {
            _view = view;
            Message = message;
            _view.CancelButton.IsEnabled = canCancel;
        }

        public WaitWindowPresenter(WaitWindow view, string messageKey, Action<Func<bool>> action, Action completed)
        {
            _view = view;
            Message = Locale.Localization.GetString(messageKey);
            _view.Loaded += (s, e) => Task.Factory.StartNew(() => action(() => _cancelled)).ContinueWith(t =>
                _view.Dispatcher.BeginInvoke((Action)(() =>
                {
                    if (completed != null)
                    {
                        completed();
                    }
                    if (_view.IsVisible)
                    {
                        _view.DialogResult = !t.IsFaulted;
                    }
                })));
        }

        public string Message { get; private set; }

        public bool IsCancelled
        {
            get { return _cancelled; }
        }

        public void Cancel()
        {
            _cancelled = true;
            _view.CancelButton.IsEnabled = false;
        }
    }
}
