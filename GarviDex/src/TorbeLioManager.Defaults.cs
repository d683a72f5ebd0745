using System.Collections.Generic;
using GarviDex.Objects;

namespace GarviDex
{
    public partial class TorbeLioManager
    {
        private const string DefaultProfileName = "Default";

        /// <summary>
        /// Empty profile: every section and list exists, so it can be saved, loaded over and edited
        /// </summary>
        public TorbeLioManager()
        {
            ShowOfflineContactsCategories = CollapsedCategories = ActiveProfileName = string.Empty;
            Company = Country = Email = FullName = UnlockKey = PasswordHash = string.Empty;
            OnlineAddressBook = OnlineAddressBookExchange = string.Empty;
            App = new TorbeLioApp();
            GW = new TorbeLioGW();
            GWAdditional = new TorbeLioGWAdditional();
            ExchangeAdditional = new TorbeLioGWAdditional();
            MsExchange = new TorbeLioMsExchange();
            SalesForce = new TorbeLioSalesForce();
            GWTalkAcc = new TorbeLioGwTalk();
            Synchronization = new TorbeLioSynchronization();
            IM = new TorbeLioIM();
            DialLogic = new TorbeLioDialLogic();
            Proxy = new TorbeLioProxy();
            SignalR = new TorbeLioSignalR();
            ChatHistory = new TorbeLioChatHistory();
            MessagingWindow = new TorbeLioMessagingWindow();
            MessagingWindowFonts = new TorbeLioMessagingFonts();
            GwList = new List<TorbeLioGW>();
            MsExchangeList = new List<TorbeLioMsExchange>();
            SalesForceList = new List<TorbeLioSalesForce>();
            ImList = new List<TorbeLioIM>();
            NovellAccounts = new List<TorbeLioIM>();
            SkypeAccounts = new List<TorbeLioSkype>();
            LyncAccounts = new List<TorbeLioLync>();
            TwitterTokens = new List<TorbeLioTwitter>();
            LinkedInTokens = new List<TorbeLioLinkedIn>();
            FacebookTokens = new List<TorbeLioFacebookSocialMedia>();
            GoogleTokens = new List<TorbeLioGoogleSocialMedia>();
            DropboxTokens = new List<TorbeLioDropbox>();
            AIMAccounts = new List<TorbeLioAIM>();
            FBAccounts = new List<TorbeLioFB>();
            ICQAccounts = new List<TorbeLioICQ>();
            Profiles = new List<TorbeLio> { new TorbeLio { ProfileName = DefaultProfileName } };
            Sip = new List<TorbeLioSip>();
        }
    }
}
