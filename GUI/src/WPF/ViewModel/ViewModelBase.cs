/*
 * Abstract base for WPF view models that raises PropertyChanged, lets debug builds check a
 * property name against the instance's public properties, and runs actions through WindowsInvoker
 * when it reports an invoke is needed. Subclasses release resources in OnDispose, which Dispose
 * calls before flagging the instance disposed.
 */
namespace GUI.WPF.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Threading;

    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //Events

        #region Fields

        private readonly Dispatcher _dispatcher;

        #endregion

        #region Construction

        protected ViewModelBase()
        {
            ThrowOnInvalidPropertyName = true;
            // Dispatcher.CurrentDispatcher yields the constructing thread's dispatcher, creating
            // one if that thread has none.
            this._dispatcher = Dispatcher.CurrentDispatcher;
        }

        #endregion

        #region Members

        #region Methods

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed on another thread after the
            // null check cannot cause a null dereference.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        /// <summary>
        /// Because of Conditional, calls to this method are compiled away unless DEBUG is defined.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string message = "ViewModelBase - no public property named " + propertyName;
                // The constructor sets this to true, so an unknown name throws unless a subclass
                // turns it off.
                if (this.ThrowOnInvalidPropertyName)
                {
                    throw new Exception(message);
                }
            }
        }

        #region Invoker

        protected bool IsInvoke()
        {
            return WindowsInvoker.InvokeRequired();
        }

        protected void Invoke(Action invoke)
        {
            if (IsInvoke())
            {
                WindowsInvoker.Invoke(invoke);
            }
            else
            {
                // No invoke is required, so the action runs synchronously on the calling thread.
                invoke();
            }
        }

        #endregion Invoker

        #endregion

        #region Properties

        private bool _throwOnInvalidPropertyName;

        public virtual bool ThrowOnInvalidPropertyName
        {
            get { return _throwOnInvalidPropertyName; }
            protected set { _throwOnInvalidPropertyName = value; }
        }

        #endregion //Properties

        #endregion Members

        #region IDisposable

        protected bool IsDisposed { get; private set; }

        public void Dispose()
        {
            // OnDispose runs first, so overrides still see IsDisposed as false.
            this.OnDispose();
            IsDisposed = true;
        }

        protected virtual void OnDispose()
        {

        }
        #endregion IDisposable
    }
}
