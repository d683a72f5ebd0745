using System;
using System.Windows.Input;
using NLog;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace PelnoTro.UI.Control.TimeLine.Command
{
    public class OpenCommand : ICommand
    {
        #region Properties
        private readonly string _link;
        #endregion

        #region Constructor
        public OpenCommand(string link)
        {
            _link = link;
        }
        #endregion

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return !String.IsNullOrEmpty(_link);
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            Uri uri;
            if (!Uri.TryCreate(_link, UriKind.Absolute, out uri) || !IsWebLink(uri))
            {
                return;
            }
            Process.Start(uri.AbsoluteUri);
        }

        private static bool IsWebLink(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp
                || uri.Scheme == Uri.UriSchemeMailto;
        }
        #endregion
    }

    public class SaveCommand : ICommand
    {
        #region Properties
        string _url;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        #endregion
        #region Constructor
        public SaveCommand(string url)
        {
            _url = url;
        }
        #endregion
        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return !string.IsNullOrEmpty(_url);
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            try
            {
                string name = Path.GetFileName(_url);
                using (var saveFileDialog = new System.Windows.Forms.SaveFileDialog())
                {
                    saveFileDialog.FileName = name;

                    var tmp = saveFileDialog.ShowDialog();
                    if (tmp == System.Windows.Forms.DialogResult.OK)
                    {
                        byte[] buffer = new byte[100];
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
                        using (FileStream downloadedPicture = new FileStream(saveFileDialog.FileName, FileMode.Create))
                        {
                            using (WebResponse response = request.GetResponse())
                            {
                                using (Stream inputStream = response.GetResponseStream())
                                {
                                    int c = inputStream.Read(buffer, 0, 100);
                                    while (c > 0)
                                    {
                                        downloadedPicture.Write(buffer, 0, c);
                                        c = inputStream.Read(buffer, 0, 100);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                RLogger.Error(e);
            }
        }
        #endregion
    }
}
