using CommunicationProviders.Interfaces;
using ElleLia.Enums;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    /// <summary>A file a buddy offers over libpurple (file transfer runs over XMPP).</summary>
    public class LibPurpleRequestFileTransfer : IRequestFileTransfer
    {
        private readonly RequestReceivingFile _request;

        public LibPurpleRequestFileTransfer(RequestReceivingFile request)
        {
            _request = request;
        }

        public string FileName
        {
            get { return _request.FileName; }
        }

        public long Size
        {
            get { return 0; }
        }

        public string DisplayName
        {
            get { return _request.BuddyId; }
        }

        public BuddyType BuddyType
        {
            get { return BuddyType.XMPP; }
        }

        public void RequestAccept(string path)
        {
            _request.RequestOk(path);
        }

        public void RequestCancel()
        {
            _request.RequestCancel();
        }

        public void SendChatMessage()
        {
            _request.SendChatMessage(string.Format("{0} offers the file {1}.", DisplayName, FileName), DisplayName, _request.BuddyId);
        }
    }
}
