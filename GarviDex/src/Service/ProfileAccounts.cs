namespace GarviDex.Service {
    using System.Runtime.Serialization;
    
    [DataContract(Name="ProfileSip", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileSip")]
    public class ProfileSip : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string DialingPlan { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Host { get; set; }
        [DataMember] public bool IsDefault { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string UserId { get; set; }
    }
    
    [DataContract(Name="ProfileSkype", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileSkype")]
    public class ProfileSkype : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string UserId { get; set; }
    }
    
    [DataContract(Name="ProfileSynchronization", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileSynchronization")]
    public class ProfileSynchronization : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool CloudCallSynchEnabled { get; set; }
        [DataMember] public string CloudCertificateName { get; set; }
        [DataMember] public bool CloudImSynchEnabled { get; set; }
        [DataMember] public int CloudImSynchInterval { get; set; }
        [DataMember] public bool CloudSmsSynchEnabled { get; set; }
        [DataMember] public int CloudSynchInterval { get; set; }
        [DataMember] public string CloudUrl { get; set; }
        [DataMember] public bool SalesForceCallSynchEnabled { get; set; }
        [DataMember] public bool SalesForceImSynchEnabled { get; set; }
        [DataMember] public int SalesForceImSynchInterval { get; set; }
        [DataMember] public bool SalesForceSmsSynchEnable { get; set; }
    }
    
    [DataContract(Name="ProfileTwitter", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileTwitter")]
    public class ProfileTwitter : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Token { get; set; }
        [DataMember] public string TokenSecret { get; set; }
        [DataMember] public string UserId { get; set; }
    }
    
    [DataContract(Name="ProfilePlace", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfilePlace")]
    public class ProfilePlace : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public ProfileAudioVideo AudioVideo { get; set; }
        [DataMember] public string ProfileName { get; set; }
    }
    
    [DataContract(Name="ProfileMsExchange", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileMsExchange")]
    public class ProfileMsExchange : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool AutoDiscovery { get; set; }
        [DataMember] public string Domain { get; set; }
        [DataMember] public string EmailAutodisovery { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string URL { get; set; }
        [DataMember] public bool UserAndPwdIsEnabled { get; set; }
        [DataMember] public string UserID { get; set; }
        [DataMember] public int Version { get; set; }
    }
    
    [DataContract(Name="ProfileLync", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileLync")]
    public class ProfileLync : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int AccountType { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Host { get; set; }
        [DataMember] public string HostExternal { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public bool UseAutoDiscovery { get; set; }
        [DataMember] public string UserId { get; set; }
    }
    
    [DataContract(Name="ProfileLinkedIn", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileLinkedIn")]
    public class ProfileLinkedIn : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Token { get; set; }
        [DataMember] public string TokenSecret { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public string UserName { get; set; }
    }
    
    [DataContract(Name="ProfileICQ", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileICQ")]
    public class ProfileICQ : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string UserId { get; set; }
    }
    
    [DataContract(Name="ProfileGoogleToken", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileGoogleToken")]
    public class ProfileGoogleToken : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Token { get; set; }
        [DataMember] public string TokenSecret { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public string UserName { get; set; }
    }
    
    [DataContract(Name="ProfileFacebookToken", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileFacebookToken")]
    public class ProfileFacebookToken : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Token { get; set; }
        [DataMember] public string TokenSecret { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public string UserName { get; set; }
    }
    
    [DataContract(Name="ProfileFacebook", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileFacebook")]
    public class ProfileFacebook : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string UserId { get; set; }
    }
    
    [DataContract(Name="ProfileDropBox", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileDropBox")]
    public class ProfileDropBox : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Token { get; set; }
        [DataMember] public string TokenSecret { get; set; }
        [DataMember] public string UserId { get; set; }
    }
    
    [DataContract(Name="ProfileAim", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileAim")]
    public class ProfileAim : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string UserId { get; set; }
    }
}
