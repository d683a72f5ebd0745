using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace GUI.WPF.Chat
{
    /// <summary>
    /// The object a chat's WebBrowser is given for scripting: it holds the empty page the browser
    /// loads first, into which WebDocument then writes the conversation.
    /// </summary>
    [ComVisible(true)]
    public class ScriptingHelper : IDisposable
    {
        public ScriptingHelper(string remoteName, string remoteAddress)
        {
            RemoteName = remoteName;
            RemoteAddress = remoteAddress;
        }

        public string RemoteName { get; private set; }

        public string RemoteAddress { get; private set; }

        /// <summary>
        /// The browser that shows this chat; set by WebBrowserHelper.
        /// </summary>
        public WebBrowser Control { get; set; }

        public string Html
        {
            get { return "<html><head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"></head><body></body></html>"; }
        }

        public void Dispose()
        {
            if (Control != null)
            {
                Control.ObjectForScripting = null;
                Control = null;
            }
        }
    }
}
