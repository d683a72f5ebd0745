using System;
using System.ComponentModel;
using System.Windows.Threading;

namespace PelnoTro.UI.Control.SearchContacts.ViewModel
{
    /// <summary>
    /// Base of the search view models: property change notice, and work sent to the thread that
    /// made the view model.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        private readonly Dispatcher _dispatcher;

        public event PropertyChangedEventHandler PropertyChanged;

        protected ViewModelBase()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void Invoke(Action invoke)
        {
            if (_dispatcher.CheckAccess())
            {
                invoke();
            }
            else
            {
                _dispatcher.Invoke(invoke);
            }
        }

        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnDispose()
        {
        }
    }
}
