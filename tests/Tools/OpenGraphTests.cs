using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ElleLia.OpenGraph;
using Tools.Common;
using Xunit;

namespace Tests.Tools
{
    public class OpenGraphTests
    {
        [Fact]
        public void LinkGetsThePagePreviewOnceItIsRead()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/page";
            using (var server = new HttpListener())
            using (var parsed = new ManualResetEventSlim())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                Task.Run(() =>
                {
                    var context = server.GetContext();
                    byte[] page = Encoding.UTF8.GetBytes("<html><head><meta property=\"og:title\" content=\"Title\" />" +
                                                         "<meta property=\"og:image\" content=\"http://127.0.0.1/i.png\" /></head></html>");
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                });
                ParceResponceEventHandler handler = () => parsed.Set();
                OpenGraphHtmlTool.OnParceResponce += handler;
                try
                {
                    Assert.DoesNotContain("<img", HtmlUtils.ConvertTextToLink("see " + url, true));
                    Assert.True(parsed.Wait(10000));
                    Assert.Contains("<img src=\"http://127.0.0.1/i.png\" alt=\"Title\"", HtmlUtils.ConvertTextToLink("see " + url, true));
                }
                finally
                {
                    OpenGraphHtmlTool.OnParceResponce -= handler;
                }
            }
        }
    }
}
