namespace GarviDex.Service {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GwtalkProfileSet", Namespace="http://www.ralrelix.eu/datacontract/2013/04/16/GwtalkProfileSet")]
    public class GwtalkProfileSet : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ProfileAim[] AimAccountsField;
        
        private ProfileApp AppField;
        
        private string CompanyField;
        
        private string CountryField;
        
        private ProfileDialLogic DialLogicField;
        
        private ProfileDropBox[] DropboxTokensField;
        
        private string EmailField;
        
        private ProfileExchangeAdditional ExAdditionalField;
        
        private ProfileFacebook[] FacebookAccountsField;
        
        private ProfileFacebookToken[] FacebookTokensField;

        private string FullNameField;

        private ProfileGroupWise GWField;

        private ProfileGoogleToken[] GoogleTokensField;

        private ProfileGroupWise[] GroupWiseAccountsField;

        private ProfileGroupWiseAdditional GwAdditionalField;

        private ProfileGwtalk GwtalkAccField;

        private ProfileICQ[] ICQAccountsField;

        private ProfileIm ImField;

        private ProfileIm[] ImListField;

        private string LanguageField;

        private ProfileLinkedIn[] LinkedInTokensField;

        private ProfileLync[] LyncAccountsField;
        
        private ProfileMessagingWindow MessagingWindowField;
        
        private ProfileMessagingFonts MessagingWindowFontsField;
        
        private ProfileMsExchange[] MsExchangeListField;
        
        private ProfileIm[] NovellAccountsField;
        
        private string OnlineAddressBookField;
        
        private string OnlineAddressBookExchangeField;
        
        private string PasswordHashField;
        
        private ProfilePlace[] ProfilesField;
        
        private ProfileSalesForce SalesForceField;
        
        private ProfileSalesForce[] SalesForceListField;
        
        private ProfileSip[] SipField;
        
        private ProfileSkype[] SkypeAccountsField;
        
        private ProfileSynchronization SynchronizationField;
        
        private ProfileTwitter[] TwitterTokensField;
        
        private int USNField;
        
        private string UnlockKeyField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileAim[] AimAccounts {
            get {
                return this.AimAccountsField;
            }
            set {
                this.AimAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileApp App {
            get {
                return this.AppField;
            }
            set {
                this.AppField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                this.CountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileDialLogic DialLogic {
            get {
                return this.DialLogicField;
            }
            set {
                this.DialLogicField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileDropBox[] DropboxTokens {
            get {
                return this.DropboxTokensField;
            }
            set {
                this.DropboxTokensField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileExchangeAdditional ExAdditional {
            get {
                return this.ExAdditionalField;
            }
            set {
                this.ExAdditionalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileFacebook[] FacebookAccounts {
            get {
                return this.FacebookAccountsField;
            }
            set {
                this.FacebookAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileFacebookToken[] FacebookTokens {
            get {
                return this.FacebookTokensField;
            }
            set {
                this.FacebookTokensField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                this.FullNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileGroupWise GW {
            get {
                return this.GWField;
            }
            set {
                this.GWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileGoogleToken[] GoogleTokens {
            get {
                return this.GoogleTokensField;
            }
            set {
                this.GoogleTokensField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileGroupWise[] GroupWiseAccounts {
            get {
                return this.GroupWiseAccountsField;
            }
            set {
                this.GroupWiseAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileGroupWiseAdditional GwAdditional {
            get {
                return this.GwAdditionalField;
            }
            set {
                this.GwAdditionalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileGwtalk GwtalkAcc {
            get {
                return this.GwtalkAccField;
            }
            set {
                this.GwtalkAccField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileICQ[] ICQAccounts {
            get {
                return this.ICQAccountsField;
            }
            set {
                this.ICQAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileIm Im {
            get {
                return this.ImField;
            }
            set {
                this.ImField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileIm[] ImList {
            get {
                return this.ImListField;
            }
            set {
                this.ImListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Language {
            get {
                return this.LanguageField;
            }
            set {
                this.LanguageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileLinkedIn[] LinkedInTokens {
            get {
                return this.LinkedInTokensField;
            }
            set {
                this.LinkedInTokensField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileLync[] LyncAccounts {
            get {
                return this.LyncAccountsField;
            }
            set {
                this.LyncAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileMessagingWindow MessagingWindow {
            get {
                return this.MessagingWindowField;
            }
            set {
                this.MessagingWindowField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileMessagingFonts MessagingWindowFonts {
            get {
                return this.MessagingWindowFontsField;
            }
            set {
                this.MessagingWindowFontsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileMsExchange[] MsExchangeList {
            get {
                return this.MsExchangeListField;
            }
            set {
                this.MsExchangeListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileIm[] NovellAccounts {
            get {
                return this.NovellAccountsField;
            }
            set {
                this.NovellAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnlineAddressBook {
            get {
                return this.OnlineAddressBookField;
            }
            set {
                this.OnlineAddressBookField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnlineAddressBookExchange {
            get {
                return this.OnlineAddressBookExchangeField;
            }
            set {
                this.OnlineAddressBookExchangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordHash {
            get {
                return this.PasswordHashField;
            }
            set {
                this.PasswordHashField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfilePlace[] Profiles {
            get {
                return this.ProfilesField;
            }
            set {
                this.ProfilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileSalesForce SalesForce {
            get {
                return this.SalesForceField;
            }
            set {
                this.SalesForceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileSalesForce[] SalesForceList {
            get {
                return this.SalesForceListField;
            }
            set {
                this.SalesForceListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileSip[] Sip {
            get {
                return this.SipField;
            }
            set {
                this.SipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileSkype[] SkypeAccounts {
            get {
                return this.SkypeAccountsField;
            }
            set {
                this.SkypeAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileSynchronization Synchronization {
            get {
                return this.SynchronizationField;
            }
            set {
                this.SynchronizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileTwitter[] TwitterTokens {
            get {
                return this.TwitterTokensField;
            }
            set {
                this.TwitterTokensField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int USN {
            get {
                return this.USNField;
            }
            set {
                this.USNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnlockKey {
            get {
                return this.UnlockKeyField;
            }
            set {
                this.UnlockKeyField = value;
            }
        }
    }
}
