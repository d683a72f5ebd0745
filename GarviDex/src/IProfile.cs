/*
 * Declares a profile that groups accounts by protocol, mostly as lists, with single accounts for a
 * few, and adds a proxy setting, the underlying TorbeLioManager, account-existence checks and a
 * Save method.
 */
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
        List<TorbeLioSip> Sip { get; }
        List<TorbeLioLync> Lync { get; }
        List<TorbeLioSkype> Skype { get; }
        TorbeLioIM IM { get; }
        List<TorbeLioIM> ImList { get; }
        TorbeLioProxy Proxy { get; }
        List<TorbeLioSip> LastChangedSipAccounts { get; }
        TorbeLioIM GetGoogleTalk();
        List<TorbeLioFB> GetFacebookAccounts();
        TorbeLioIM GetVKontakte();
        List<TorbeLioIM> NovellAccounts { get; }
        List<TorbeLioAIM> AIMAccounts { get; }
        TorbeLioGwTalk KomnicatorAccount { get; }
        List<TorbeLioGW> GroupWise { get; }
        List<TorbeLioMsExchange> MsExchange { get; }
        List<TorbeLioIM> XMPP { get; }
        List<TorbeLioLinkedIn> LinkedIn { get; }
        List<TorbeLioSalesForce> Salesforce { get; }
        List<TorbeLioTwitter> Twitter { get; }
        List<TorbeLioICQ> ICQ { get; }
        /// <summary>
        /// Two overloads: this one takes the protocol as a separate EnumLibPurpleProtocol argument,
        /// while the next takes only a VellaNix.IAccount.
        /// </summary>
        bool IsAccountExist(IAccount account, EnumLibPurpleProtocol protocolType);
        bool IsAccountExist(VellaNix.IAccount account);
        TorbeLioManager Profile { get; }

        /// <summary>
        /// Save all changes made in profile
        /// </summary>
        void Save();
    }
}
