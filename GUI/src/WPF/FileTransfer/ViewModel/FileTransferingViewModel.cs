using System;
using System.Windows.Input;
using CryptModule;
using GUI.WPF.FileTransfer.Commands;
using GUI.WPF.ViewModel;

namespace GUI.WPF.FileTransfer.ViewModel
{
    /// <summary>
    /// Progress of a file that is being encrypted or decrypted for a secure file transfer; closing
    /// it cancels the work.
    /// </summary>
    public class FileTransferingViewModel : ViewModelBase
    {
        private int _progress;

        public FileTransferingViewModel()
        {
            CloseCommand = new CloseCommand(this);
            CryptWorker.FileCryptedProgressUpdated += OnProgressUpdated;
        }

        public event EventHandler Closed = delegate { };

        public ICommand CloseCommand { get; private set; }

        public int Progress
        {
            get { return _progress; }
            private set
            {
                _progress = value;
                OnPropertyChanged("Progress");
            }
        }

        public void Close()
        {
            CryptWorker.IsCancel = true;
            Dispose();
            Closed(this, EventArgs.Empty);
        }

        private void OnProgressUpdated(object sender, EventArgs e)
        {
            var args = e as CryptWorkerEventArgs;
            if (args != null)
            {
                Invoke(() => Progress = args.Progress);
            }
        }

        protected override void OnDispose()
        {
            CryptWorker.FileCryptedProgressUpdated -= OnProgressUpdated;
        }
    }
}
