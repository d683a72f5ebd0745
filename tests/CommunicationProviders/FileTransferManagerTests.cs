using System;
using System.IO;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.FileTransfer;
using CommunicationProviders.Interfaces;
using ElleLia.Enums;
using Xunit;

namespace Tests.CommunicationProviders
{
    public class FileTransferManagerTests
    {
        private class Transfer : IFileTransfer
        {
            public string FileName { get; set; }
            public FileSize FileSize => new FileSize(1);
            public FileSize FileSizeRemaining => new FileSize(0);
            public string FileLocation { get; set; }
            public string DisplayName => Buddy;
            public string Buddy { get; set; }
            public BuddyType BuddyType => BuddyType.ICQ;
            public FileTransferState CurrentState { get; set; }
            public FileTransferType TransferDirectionType { get; set; }
            public string ErrorReason => null;
            public bool IsAutoRemove => false;
            public long TransferHistoryId { get; set; }
            public void Cancel() { CurrentState = FileTransferState.LocalCanceled; }
            public event EventFileTransferProgress OnProgress;
            public event EventHandler OnStateChanged;
            public event EventHandler<string> FileNameChanged;
            public event EventHandler<FileSize> FileSizeChanged;
            public event EventHandler<string> FileLocationChanged;
            public event EventHandler<IFileTransfer> FileTransferComplited;
        }

        private class Request : IRequestFileTransfer
        {
            public string Accepted;
            public string FileName => "report.txt";
            public long Size => 3;
            public string DisplayName => "bob@localhost";
            public BuddyType BuddyType => BuddyType.XMPP;
            public void RequestAccept(string path) { Accepted = path; }
            public void RequestCancel() { }
            public void SendChatMessage() { }
        }

        [Fact]
        public void OfferedFileIsHandedToTheGuiAndAccepted()
        {
            var manager = FileTransferManager.Instance;
            EventHandler<IRequestFileTransfer> accept = (s, r) => r.RequestAccept("/tmp/" + r.FileName);
            manager.RequestFileTransfer += accept;
            var request = new Request();
            try
            {
                manager.OnRequest(request);
            }
            finally
            {
                manager.RequestFileTransfer -= accept;
            }
            Assert.Equal("/tmp/report.txt", request.Accepted);
        }

        [Fact]
        public void OneOutgoingTransferToAContactAtATime()
        {
            var manager = FileTransferManager.Instance;
            string message;
            Assert.False(manager.CheckAllow(out message, "x@aim", BuddyType.AIM));
            Assert.NotEmpty(message);
            Assert.True(manager.IsSendAllow(null, BuddyType.MultiGroupChat));

            var sent = new Transfer { Buddy = "dan@icq", TransferDirectionType = FileTransferType.Outgoing, CurrentState = FileTransferState.Transferring };
            manager.RegisterSender(BuddyType.ICQ, (chat, path) => sent);
            IFileTransfer announced = null;
            NewFileTransferHandler onNew = t => announced = t;
            manager.NewFileTransfer += onNew;
            try
            {
                manager.AddTransfer(sent);
                Assert.Same(sent, announced);
                Assert.False(manager.CheckAllow(out message, "DAN@icq", BuddyType.ICQ));
                Assert.True(manager.IsSendAllow("eve@icq", BuddyType.ICQ));

                sent.Cancel();
                Assert.True(manager.IsSendAllow("dan@icq", BuddyType.ICQ));
                Assert.Null(manager.SendFile((global::ElleLia.Providers.BaseChat)null, Path.GetTempFileName(), null, false));
            }
            finally
            {
                manager.NewFileTransfer -= onNew;
            }
        }
    }
}
