using System.Collections.Generic;
using ElleLia.Enums;
using ElleLia.Providers;
using LyncWrapper.Enums;

namespace CommunicationProviders.Providers.Lync
{
    public enum LyncAccountType
    {
        Lync,
        LyncOnline
    }

    /// <summary>Where an account signs in: the profile's Lync settings, handed to the provider by the GUI.</summary>
    public class LyncSignIn
    {
        public string UserId { get; set; }
        public string Password { get; set; }
        /// <summary>The server's address (its autodiscover root).</summary>
        public string Server { get; set; }
        public string ExternalDomain { get; set; }
    }

    /// <summary>A Lync account over the UCWA client of LyncWrapper.</summary>
    public class LyncAccount : AbstractAccount
    {
        public LyncAccount(LyncAccountType type, LyncWrapper.Account.Account account)
            : base(EnuProtocols.Lync, account.UserId, account.Password, account.Domain, 0, account.UserId)
        {
            AccountType = type;
            Account = account;
        }

        public LyncAccountType AccountType { get; private set; }

        public LyncWrapper.Account.Account Account { get; private set; }

        public string ExternalDomain
        {
            get { return Account.ExternalDomain; }
        }

        public bool Connected
        {
            get { return Account.IsConnected(); }
        }

        public bool IsConnected
        {
            get { return Connected; }
        }

        public override string ProtocolName
        {
            get { return "Lync"; }
        }

        public override EnuBuddyStatus Status
        {
            get { return Connected ? LyncBuddy.ToStatus(Account.Presence) : EnuBuddyStatus.OFFLINE; }
            set { }
        }

        public void Login()
        {
            Account.Enable = true;
        }

        public void Disable()
        {
            Account.Enable = false;
        }
    }

    public class LyncBuddy : AbstractBuddy
    {
        private readonly LyncWrapper.JSON.Contact _contact;

        public LyncBuddy(LyncWrapper.JSON.Contact contact)
        {
            _contact = contact;
        }

        public override string Name
        {
            get { return LyncProvider.TrimScheme(_contact.uri); }
        }

        public override string Alias
        {
            get { return _contact.name; }
        }

        public override EnuBuddyStatus Presence
        {
            get { return ToStatus(_contact.Pesence); }
        }

        public override string GroupName
        {
            get { return GroupInfo.Items.ContactListLync; }
        }

        public override byte[] Avatar
        {
            get { return null; }
        }

        public BuddyType BuddyType
        {
            get { return BuddyType.Lync; }
        }

        /// <summary>The contact's fields, keyed as a contact import reads them.</summary>
        public Dictionary<string, string> ContactInfo
        {
            get { return new Dictionary<string, string> { { "Display_Name", Alias } }; }
        }

        internal static EnuBuddyStatus ToStatus(Availability availability)
        {
            switch (availability)
            {
                case Availability.Online:
                case Availability.IdleOnline:
                    return EnuBuddyStatus.ONLINE;
                case Availability.Away:
                case Availability.BeRightBack:
                case Availability.Offwork:
                    return EnuBuddyStatus.AWAY;
                case Availability.Busy:
                case Availability.IdleBusy:
                    return EnuBuddyStatus.BUSY;
                case Availability.DoNotDisturb:
                    return EnuBuddyStatus.DND;
                default:
                    return EnuBuddyStatus.OFFLINE;
            }
        }
    }

    /// <summary>The contact-list groups the Lync buddies go to.</summary>
    public static class GroupInfo
    {
        public static class Items
        {
            public const string ContactListLync = "Lync";
            public const string ContactListProviders = "Providers";
        }
    }
}
