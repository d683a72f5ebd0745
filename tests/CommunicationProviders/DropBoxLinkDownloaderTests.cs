using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.Dropbox;
using ElleLia.Enums;
using Xunit;

namespace Tests.CommunicationProviders
{
    // A shared link downloaded from a file server on this machine that, like Dropbox, serves the
    // file itself only for dl=1.
    public class DropBoxLinkDownloaderTests : IDisposable
    {
        private readonly HttpListener _server = new HttpListener();
        private readonly string _root;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public DropBoxLinkDownloaderTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _root = "http://127.0.0.1:" + port + "/";
            _server.Prefixes.Add(_root);
            _server.Start();
            _server.BeginGetContext(Serve, null);
            Directory.CreateDirectory(_folder);
        }

        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try { context = _server.EndGetContext(result); _server.BeginGetContext(Serve, null); }
            catch (Exception) { return; }
            var found = context.Request.Url.AbsolutePath == "/s/abc/report%20q1.txt" && context.Request.QueryString["dl"] == "1";
            var body = Encoding.UTF8.GetBytes(found ? "quarterly figures" : "not found");
            context.Response.StatusCode = found ? 200 : 404;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _server.Close();
            Directory.Delete(_folder, true);
        }

        private IFileTransfer Download(string link)
        {
            var done = new ManualResetEventSlim();
            var download = new DropBoxLinkDownloader(link, "Bob", "bob.skype");
            download.FileTransferComplited += (s, t) => done.Set();
            download.Start(_folder);
            Assert.True(done.Wait(10000));
            return download;
        }

        [Fact]
        public void SharedLink_IsDownloadedIntoTheFolder()
        {
            var download = Download(_root + "s/abc/report%20q1.txt?dl=0");

            Assert.Equal(FileTransferState.Done, download.CurrentState);
            Assert.Equal(Path.Combine(_folder, "report q1.txt"), download.FileLocation);
            Assert.Equal("quarterly figures", File.ReadAllText(download.FileLocation));
        }

        [Fact]
        public void MissingFile_EndsInErrorAndLeavesNoFile()
        {
            var download = Download(_root + "s/abc/gone.txt");

            Assert.Equal(FileTransferState.Error, download.CurrentState);
            Assert.False(File.Exists(download.FileLocation));
        }
    }
}
