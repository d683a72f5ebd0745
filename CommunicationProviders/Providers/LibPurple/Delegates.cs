using System;
using ElleLia.Enums;
using ElleLia.Providers;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    public delegate bool CheckInvoke();

    public delegate ResponseType ShowMessageInvoker(string title, string message);

    public delegate void SetStatusMessage(string protocol);

    public delegate bool IncomingMessageInvoker(PurpleConversationChat chat, string message, DateTime time, PurpleMessageFlags flag);

    public delegate ContactResolve ResolveBuddyId(string buddyId, EnumLibPurpleProtocol protocol);

    public delegate string AccountIdResolver(string login, string host, int port);
}
