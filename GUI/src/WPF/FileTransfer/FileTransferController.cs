using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using ElleLia.Enums;
using GUI.Infrastructure;
using GUI.WPF.FileTransferReceive.View;
using GUI.WPF.FileTransferReceive.ViewModel;

namespace GUI.WPF.FileTransfer
{
    /// <summary>
    /// Shows the file transfers in one window, asks the user about incoming ones, reports the
    /// incoming transfers that are complete, and tells whether any transfer is still running when
    /// the program closes.
    /// </summary>
    public static class FileTransferController
    {
        private static readonly ObservableCollection<FileTransferItem> RItems = new ObservableCollection<FileTransferItem>();
        private static Window _window;
        private static bool _ignoreNotFinish;

        public static event NewFileTransferHandler IncomingFileTransferComplete = delegate { };

        public static void InitFileTransferComponents(IFileTransfer transfer)
        {
            Invoke(() =>
            {
                RItems.Add(new FileTransferItem(transfer));
                transfer.FileTransferComplited += OnFileTransferComplited;
                ShowWindow();
            });
        }

        public static void InitReceiveFileTransferComponents(IRequestFileTransfer request)
        {
            Invoke(() =>
            {
                var view = new FileTransferReceiveView();
                view.DataContext = new FileTransferReceiveViewModel(request, GwtalkProfile.Instance.Profile.App.FileTransferPath, view);
                view.Show();
            });
        }

        /// <summary>
        /// True when no transfer is running, or the user chose to close anyway.
        /// </summary>
        public static bool CheckFinishedFileTransfer()
        {
            return _ignoreNotFinish || RItems.All(item => IsFinished(item.FileTransfer.CurrentState));
        }

        public static void SetIgnoreNotFinish(bool ignore)
        {
            _ignoreNotFinish = ignore;
        }

        private static bool IsFinished(FileTransferState state)
        {
            return state == FileTransferState.Done || state == FileTransferState.Error
                || state == FileTransferState.LocalCanceled || state == FileTransferState.RemouteCanceled;
        }

        private static void OnFileTransferComplited(object sender, IFileTransfer transfer)
        {
            transfer.FileTransferComplited -= OnFileTransferComplited;
            if (transfer.TransferDirectionType == FileTransferType.Incoming && transfer.CurrentState == FileTransferState.Done)
            {
                IncomingFileTransferComplete(transfer);
            }
        }

        private static void ShowWindow()
        {
            if (_window == null)
            {
                _window = new Window
                {
                    Title = Locale.Localization.GetString("Send file"),
                    Width = 450,
                    Height = 300,
                    Content = new ListBox { ItemsSource = RItems, DisplayMemberPath = "FileName" }
                };
                _window.Closed += (s, e) =>
                {
                    _window = null;
                    foreach (var done in RItems.Where(item => IsFinished(item.FileTransfer.CurrentState)).ToList())
                    {
                        RItems.Remove(done);
                    }
                };
            }
            _window.Show();
            _window.Activate();
        }

        private static void Invoke(Action action)
        {
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
        }
    }
}
