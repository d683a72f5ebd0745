using ElleLia.Enums;
using ElleLia.Providers;
using CommunicationProviders.Interfaces;

namespace CommunicationProviders.EventsHandling
{
    public delegate void EventHandlerContactOnline(string accountId);

    public delegate bool FineLibpurpleOnlineAccountsHandler(EnumLibPurpleProtocol protocol);

    public delegate bool CheckEnableInProfile(AbstractAccount account);

    public delegate void NewFileTransferHandler(IFileTransfer fileTransfer);

    public delegate void EventFileTransferChanged(FileTransferState state);

    public delegate void EventComplited();

    public delegate void EventFileTransferProgress(double percent);
}
