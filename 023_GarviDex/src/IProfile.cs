using System.Collections.Generic;
using GarviDex.Objects;
using ElleLia.Providers;
using ElleLia;
using ElleLia.Enums;
using System.ServiceModel;

namespace GarviDex
{
    public interface IProfile
    {
        List<SKyComProfileSip> Sip { get; }
        List<SKyComProfileLync> Lync { get; }
        List<SKyComProfileSkype> Skype { get; }
        SKyComProfileIM IM { get; }
        List<SKyComProfileIM> ImList { get; }
        SKyComProfileProxy Proxy { get; }
        List<SKyComProfileSip> LastChangedSipAccounts { get; }
        SKyComProfileIM GetGoogleTalk();
        List<SKyComProfileFB> GetFacebookAccounts();
        SKyComProfileIM GetVKontakte();
        List<SKyComProfileIM> NovellAccounts { get; }
        List<SKyComProfileAIM> AIMAccounts { get; }
        SKyComProfileGwTalk KomnicatorAccount { get; }
        List<SKyComProfileGW> GroupWise { get; }
        List<SKyComProfileMsExchange> MsExchange { get; }
        List<SKyComProfileIM> XMPP { get; }
        List<SKyComProfileLinkedIn> LinkedIn { get; }
        List<SKyComProfileSalesForce> Salesforce { get; }
        List<SKyComProfileTwitter> Twitter { get; }
        List<SKyComProfileICQ> ICQ { get; }
        bool IsAccountExist(IAccount account, EnumLibPurpleProtocol protocolType);
        bool IsAccountExist(VellaNix.IAccount account);
        SKyComProfileManager Profile { get; }

        /// <summary>
        /// Save all changes made in profile
        /// </summary>
        void Save();
    }
}
