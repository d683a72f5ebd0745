using System;
using System.Collections.Generic;
using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders.Providers.Skype
{
    public class SkypeBuddy : AbstractBuddy
    {
        private readonly SkypeClient.Contact _contact;
        private readonly SkypeProvider _provider;

        internal SkypeBuddy(SkypeClient.Contact contact, SkypeProvider provider)
        {
            _contact = contact;
            _provider = provider;
        }

        public override string Name
        {
            get { return _contact.User.Handle; }
        }

        public override string Alias
        {
            get { return _contact.User.FullName; }
        }

        public override EnuBuddyStatus Presence
        {
            get { return _contact.IsAuthorized ? ToStatus(_contact.User.Status) : EnuBuddyStatus.OFFLINE; }
        }

        public override string GroupName
        {
            get { return "Skype"; }
        }

        public override byte[] Avatar
        {
            get { return null; }
        }

        public DateTime? Birthday
        {
            get { return _contact.User.Birthday == default(DateTime) ? (DateTime?)null : _contact.User.Birthday; }
        }

        public string Location
        {
            get { return _contact.User.City; }
        }

        public Gender Gender
        {
            get
            {
                switch ((_contact.User.Sex ?? string.Empty).ToLowerInvariant())
                {
                    case "male":
                        return Gender.Male;
                    case "female":
                        return Gender.Female;
                    default:
                        return Gender.Unknown;
                }
            }
        }

        public bool IsAuthorized
        {
            get { return _contact.IsAuthorized; }
        }

        /// <summary>The contact's fields, keyed as a contact import reads them.</summary>
        public Dictionary<string, string> ContactInfo
        {
            get { return new Dictionary<string, string> { { "Display_Name", Alias }, { "Home_Address", Location } }; }
        }

        /// <summary>Both ways once the buddy is authorized, else none.</summary>
        public LibPurpleObject.BuddySubscriptionType Subscription
        {
            get { return IsAuthorized ? LibPurpleObject.BuddySubscriptionType.SUB_BOTH : LibPurpleObject.BuddySubscriptionType.SUB_NONE; }
        }

        public string RequestMessage
        {
            get { return _contact.AuthRequestText; }
        }

        /// <summary>Asks the buddy for authorization, or grants the buddy's own request.</summary>
        public void SendAuthorize(string message)
        {
            _provider.Client.AddContact(Name, message);
            _provider.AuthorizationDone(this);
        }

        public void CancelAuthorization()
        {
            _provider.Client.RemoveContact(Name);
            _provider.AuthorizationDone(this);
        }

        internal static SkypeClient.OnlineStatus ToClientStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    return SkypeClient.OnlineStatus.Online;
                case EnuBuddyStatus.AWAY:
                case EnuBuddyStatus.NOTAVAILABLE:
                    return SkypeClient.OnlineStatus.Away;
                case EnuBuddyStatus.BUSY:
                case EnuBuddyStatus.DND:
                    return SkypeClient.OnlineStatus.DoNotDisturb;
                default:
                    return SkypeClient.OnlineStatus.Offline;
            }
        }

        internal static EnuBuddyStatus ToStatus(SkypeClient.OnlineStatus status)
        {
            switch (status)
            {
                case SkypeClient.OnlineStatus.Online:
                    return EnuBuddyStatus.ONLINE;
                case SkypeClient.OnlineStatus.Away:
                    return EnuBuddyStatus.AWAY;
                case SkypeClient.OnlineStatus.DoNotDisturb:
                    return EnuBuddyStatus.DND;
                default:
                    return EnuBuddyStatus.OFFLINE;
            }
        }
    }

    public class SkypeEventArgs : EventArgs
    {
        public SkypeEventArgs(SkypeBuddy buddy)
        {
            Buddy = buddy;
        }

        public SkypeBuddy Buddy { get; private set; }
    }

    /// <summary>The answer of the authorization dialog: the buddy and the text sent with the request.</summary>
    public class SkypeAuthorizeBuddy
    {
        public SkypeAuthorizeBuddy(string message, SkypeBuddy buddy)
        {
            Message = message;
            Buddy = buddy;
        }

        public string Message { get; private set; }

        public SkypeBuddy Buddy { get; private set; }
    }

    /// <summary>The dialog that asks a buddy for authorization; its view model is set as DataContext.</summary>
    public class SkypeSendAuth : System.Windows.Window
    {
    }
}
