using System;
using System.Threading.Tasks;
using CryptModule;

namespace GUI.WPF.FileTransfer.ViewModel
{
    /// <summary>
    /// Decrypts a file received in a secure chat with the chat's keys; CryptWorker tells when it is
    /// done or failed.
    /// </summary>
    public class SecureFileTransferViewModel : FileTransferingViewModel
    {
        public void OpenFileTransferDecrypt(CryptProvider cryptProvider, string path)
        {
            CryptWorker.IsCancel = false;
            CryptWorker.FileCryptedDone += OnFinished;
            CryptWorker.FileCryptedError += OnFinished;
            CryptWorker.FileCryptedCanceled += OnFinished;
            Task.Run(() => cryptProvider.DecryptFile(path));
        }

        private void OnFinished(object sender, EventArgs e)
        {
            CryptWorker.FileCryptedDone -= OnFinished;
            CryptWorker.FileCryptedError -= OnFinished;
            CryptWorker.FileCryptedCanceled -= OnFinished;
            Dispose();
        }
    }
}
