using System;
using CommunicationProviders.Interfaces;
using GUI.WPF.Chat;

namespace GUI.Notifications
{
    public abstract class AbstractNotification
    {
        public abstract NotificationType Type { get; }
    }

    /// <summary>A chat message or presence line shown in the message popup.</summary>
    public class MessageNotify : AbstractNotification
    {
        public MessageNotify(string message)
            : this(null, message)
        {
        }

        public MessageNotify(IShowCurrentChat chat, string message)
        {
            Chat = chat;
            Message = message;
        }

        public IShowCurrentChat Chat { get; private set; }

        public string Message { get; private set; }

        public override NotificationType Type
        {
            get { return NotificationType.Message; }
        }
    }

    /// <summary>An incoming call shown in the call list popup.</summary>
    public class Call : AbstractNotification
    {
        public Call(IAbstractCall call, string displayName)
        {
            AbstractCall = call;
            DisplayName = displayName;
        }

        public IAbstractCall AbstractCall { get; private set; }

        public string DisplayName { get; private set; }

        public byte[] Avatar { get; set; }

        public Func<IAbstractCall, string> ResolveCall { get; set; }

        public override NotificationType Type
        {
            get { return NotificationType.Call; }
        }
    }
}
