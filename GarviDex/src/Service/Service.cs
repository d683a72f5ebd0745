/*
 * Declares data-contract classes that carry profile settings: connection details such as host,
 * port, SSL flag, user id and password; paired folder names and folder ids; switches for sending
 * events; timer intervals; and messaging-window and font options. Each class is a plain holder
 * whose properties read and write one private backing field with no logic, so values enter and
 * leave only by direct assignment or through a DataContractSerializer. Every class implements
 * IExtensibleDataObject, so elements the serializer reads but cannot map are kept in ExtensionData
 * and written out again. Wire names come from each DataContract Name and Namespace and from the
 * property names, so renaming any of them changes the contract. ProfileMessagingFonts nests two
 * ProfileMessagingFontsSettings values, while the data members of the other classes are only
 * strings, bools and ints.
 */
namespace GarviDex.Service {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileExchangeAdditional", Namespace="http://www.profiles.example/datacontract/2015/09/10/ProfileExchangeAdditional")]
    public class ProfileExchangeAdditional : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Holds elements from incoming data that match no data member of this contract. Because
        /// ExtensionData hands them back to the serializer, a read, modify and write cycle sends
        /// those elements out again instead of dropping them. The field stays null for instances
        /// built in code, since nothing but the ExtensionData setter assigns it.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// The backing fields are listed in ordinal alphabetical order of their members. With no
        /// Order set on any DataMember, DataContractSerializer also orders elements alphabetically,
        /// so this layout mirrors the wire sequence; for example, AttachRecord comes before
        /// AutoSendRecords2GW, and ImTimerInterval comes before IncomeFolder. A bool whose element
        /// is missing from the input stays false.
        /// </summary>
        private bool AttachRecordField;
        
        /// <summary>
        /// No DataMember here sets a Name, so the property name, digits and letter case included,
        /// becomes the XML element name as it stands. Element matching is case-sensitive, so a name
        /// must be spelled exactly the same on both ends to carry its value.
        /// </summary>
        private bool AutoSendRecords2GWField;
        
        /// <summary>
        /// Each folder name and its folder id are independent strings. Setting one never updates
        /// the other, so callers must keep the pair consistent themselves. Either one is null when
        /// its element is absent.
        /// </summary>
        private string DialedFolderField;
        
        private string DialedFolderIdField;
        
        private string GChatFolderField;
        
        /// <summary>
        /// The capital ID here differs from the Id used by the other folder-id members. It is part
        /// of the element name, so it must stay exactly as spelled to keep matching.
        /// </summary>
        private string GChatFolderIDField;
        
        /// <summary>
        /// The setter stores any int, including zero and negative values. An input without this
        /// element leaves it at 0.
        /// </summary>
        private int GChatTimerIntervalField;
        
        private string ImFolderField;
        
        private string ImFolderIdField;
        
        /// <summary>
        /// This interval is separate from GChatTimerInterval. Changing one has no effect on the
        /// other, and the same rule applies: any int is stored, and 0 is used when the element is
        /// missing.
        /// </summary>
        private int ImTimerIntervalField;
        
        private string IncomeFolderField;
        
        private string IncomeFolderIdField;
        
        private string MissedFolderField;
        
        private string MissedFolderIdField;
        
        /// <summary>
        /// This is a plain int with no mapping to named values in this class. Whatever number is
        /// assigned or deserialized is kept as given, and it is 0 by default.
        /// </summary>
        private int PrioritySearchField;
        
        private string RecordsFolderField;
        
        private string RecordsFolderIdField;
        
        /// <summary>
        /// The five Send flags are independent bools. Setting one changes neither the other flags
        /// nor any folder field, and each is false on a new instance or when its element is
        /// missing.
        /// </summary>
        private bool SendGChatEventGWField;
        
        /// <summary>
        /// The lowercase "w" at the end of this name differs from the GW used by its sibling flags.
        /// It forms the element name, so keep it unchanged.
        /// </summary>
        private bool SendImEventGwField;
        
        private bool SendPhoneEvents2GWField;
        
        private bool SendRecords2GWField;

        private bool SendSmsEventGWField;

        private string SmsFolderField;
        
        private string SmsFolderIdField;
        
        private string SocialFolderField;
        
        private string SocialFolderIdField;

        /// <summary>
        /// The spelling of this member is its wire element name, so correcting it would stop values
        /// from matching this member. They would then land in ExtensionData instead.
        /// </summary>
        private bool SupressMultiplePhonesField;
        
        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            // The serializer calls this getter when writing and the setter when reading. The same
            // object is passed through without copying.
            get {
                return this.extensionDataField;
            }
            // Assigning null or a new object here discards any unknown elements kept from an
            // earlier read. They will then be missing from the next write.
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AttachRecord {
            // Every data-member property in these classes has this shape: the getter returns the
            // backing field and the setter stores into it, with no validation, conversion or
            // change notification. The serializer goes through these accessors, so any logic added
            // to them runs on every read and write.
            get {
                return this.AttachRecordField;
            }
            // Stores the value as given. Assigning the current value again has no side effect.
            set {
                this.AttachRecordField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoSendRecords2GW {
            get {
                return this.AutoSendRecords2GWField;
            }
            set {
                this.AutoSendRecords2GWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DialedFolder {
            get {
                return this.DialedFolderField;
            }
            set {
                this.DialedFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DialedFolderId {
            get {
                return this.DialedFolderIdField;
            }
            set {
                this.DialedFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GChatFolder {
            get {
                return this.GChatFolderField;
            }
            set {
                this.GChatFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GChatFolderID {
            // Returns the folder id under its capital-ID element name. A null result means no id
            // was assigned or read.
            get {
                return this.GChatFolderIDField;
            }
            set {
                this.GChatFolderIDField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int GChatTimerInterval {
            // Returns the stored int unchanged. For example, after reading input that has no
            // GChatTimerInterval element, this returns 0.
            get {
                return this.GChatTimerIntervalField;
            }
            set {
                this.GChatTimerIntervalField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ImFolder {
            get {
                return this.ImFolderField;
            }
            set {
                this.ImFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ImFolderId {
            get {
                return this.ImFolderIdField;
            }
            set {
                this.ImFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ImTimerInterval {
            get {
                return this.ImTimerIntervalField;
            }
            set {
                this.ImTimerIntervalField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomeFolder {
            get {
                return this.IncomeFolderField;
            }
            set {
                this.IncomeFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomeFolderId {
            get {
                return this.IncomeFolderIdField;
            }
            set {
                this.IncomeFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MissedFolder {
            get {
                return this.MissedFolderField;
            }
            set {
                this.MissedFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MissedFolderId {
            get {
                return this.MissedFolderIdField;
            }
            set {
                this.MissedFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PrioritySearch {
            // Returns whatever int was last stored, with no clamping. A value of 0 can mean either
            // an explicit zero or a missing element, and this class cannot tell the two apart.
            get {
                return this.PrioritySearchField;
            }
            set {
                this.PrioritySearchField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordsFolder {
            get {
                return this.RecordsFolderField;
            }
            set {
                this.RecordsFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordsFolderId {
            get {
                return this.RecordsFolderIdField;
            }
            set {
                this.RecordsFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendGChatEventGW {
            get {
                return this.SendGChatEventGWField;
            }
            set {
                this.SendGChatEventGWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendImEventGw {
            // Reads the flag whose element name ends in lowercase "w". A true value read under a
            // differently cased name would not arrive here.
            get {
                return this.SendImEventGwField;
            }
            set {
                this.SendImEventGwField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendPhoneEvents2GW {
            get {
                return this.SendPhoneEvents2GWField;
            }
            set {
                this.SendPhoneEvents2GWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendRecords2GW {
            get {
                return this.SendRecords2GWField;
            }
            set {
                this.SendRecords2GWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendSmsEventGW {
            get {
                return this.SendSmsEventGWField;
            }
            set {
                this.SendSmsEventGWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmsFolder {
            get {
                return this.SmsFolderField;
            }
            set {
                this.SmsFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmsFolderId {
            get {
                return this.SmsFolderIdField;
            }
            set {
                this.SmsFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SocialFolder {
            get {
                return this.SocialFolderField;
            }
            set {
                this.SocialFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SocialFolderId {
            get {
                return this.SocialFolderIdField;
            }
            set {
                this.SocialFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupressMultiplePhones {
            get {
                return this.SupressMultiplePhonesField;
            }
            set {
                this.SupressMultiplePhonesField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileGroupWise", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileGroupWise")]
    public class ProfileGroupWise : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these trivial accessors. The class does
        /// not override Equals, so two instances holding the same values are still unequal under ==
        /// and Equals, which compare references.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Enabled is independent of the connection fields. Setting it to false leaves Host, Port,
        /// UserId and Password as they were.
        /// </summary>
        private bool EnabledField;
        
        /// <summary>
        /// Kept as a raw string and never parsed or checked here. null when absent.
        /// </summary>
        private string HostField;
        
        private string PasswordField;
        
        /// <summary>
        /// Stored as a plain int with no range check. A missing element leaves 0.
        /// </summary>
        private int PortField;
        
        /// <summary>
        /// Nothing here links this flag to Port. Each is read and written on its own.
        /// </summary>
        private bool UseSSLField;
        
        private string UserIdField;

        /// <summary>
        /// A plain int that this class neither compares nor interprets. It defaults to 0.
        /// </summary>
        private int VersionField;
        
        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Host {
            get {
                return this.HostField;
            }
            set {
                this.HostField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            // Returns the stored port number as given, including 0 when the element was missing
            // from the input.
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSSL {
            get {
                return this.UseSSLField;
            }
            set {
                this.UseSSLField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileGroupWiseAdditional", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileGroupWiseAdditional")]
    public class ProfileGroupWiseAdditional : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Has data members with the same names and types as ProfileExchangeAdditional, but a
        /// different contract Name and Namespace. XML written from one class therefore does not
        /// deserialize into the other: the names would not match, and the values would end up in
        /// ExtensionData. The two classes share no base type, so converting between them means
        /// copying member by member.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AttachRecordField;
        
        private bool AutoSendRecords2GWField;
        
        private string DialedFolderField;
        
        private string DialedFolderIdField;
        
        private string GChatFolderField;
        
        /// <summary>
        /// Same capital-ID element name as in ProfileExchangeAdditional. Keep it identical so
        /// values copied between the two classes line up.
        /// </summary>
        private string GChatFolderIDField;
        
        /// <summary>
        /// Same rules as the matching member in ProfileExchangeAdditional: any int is stored, and 0
        /// is used when the element is absent.
        /// </summary>
        private int GChatTimerIntervalField;
        
        private string ImFolderField;
        
        private string ImFolderIdField;
        
        private int ImTimerIntervalField;
        
        private string IncomeFolderField;
        
        private string IncomeFolderIdField;
        
        private string MissedFolderField;
        
        private string MissedFolderIdField;
        
        private int PrioritySearchField;
        
        private string RecordsFolderField;
        
        private string RecordsFolderIdField;
        
        private bool SendGChatEventGWField;
        
        /// <summary>
        /// Lowercase final "w", as in ProfileExchangeAdditional. It is part of the element name.
        /// </summary>
        private bool SendImEventGwField;
        
        private bool SendPhoneEvents2GWField;
        
        private bool SendRecords2GWField;

        private bool SendSmsEventGWField;

        private string SmsFolderField;
        
        private string SmsFolderIdField;
        
        private string SocialFolderField;
        
        private string SocialFolderIdField;

        private bool SupressMultiplePhonesField;
        
        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            // Keeps unmapped elements for this contract only. Copying data members into a
            // ProfileExchangeAdditional does not carry this object along.
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AttachRecord {
            get {
                return this.AttachRecordField;
            }
            set {
                this.AttachRecordField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoSendRecords2GW {
            get {
                return this.AutoSendRecords2GWField;
            }
            set {
                this.AutoSendRecords2GWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DialedFolder {
            get {
                return this.DialedFolderField;
            }
            set {
                this.DialedFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DialedFolderId {
            get {
                return this.DialedFolderIdField;
            }
            set {
                this.DialedFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GChatFolder {
            get {
                return this.GChatFolderField;
            }
            set {
                this.GChatFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GChatFolderID {
            get {
                return this.GChatFolderIDField;
            }
            set {
                this.GChatFolderIDField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int GChatTimerInterval {
            get {
                return this.GChatTimerIntervalField;
            }
            set {
                this.GChatTimerIntervalField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ImFolder {
            get {
                return this.ImFolderField;
            }
            set {
                this.ImFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ImFolderId {
            get {
                return this.ImFolderIdField;
            }
            set {
                this.ImFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ImTimerInterval {
            get {
                return this.ImTimerIntervalField;
            }
            set {
                this.ImTimerIntervalField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomeFolder {
            get {
                return this.IncomeFolderField;
            }
            set {
                this.IncomeFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomeFolderId {
            get {
                return this.IncomeFolderIdField;
            }
            set {
                this.IncomeFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MissedFolder {
            get {
                return this.MissedFolderField;
            }
            set {
                this.MissedFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MissedFolderId {
            get {
                return this.MissedFolderIdField;
            }
            set {
                this.MissedFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PrioritySearch {
            get {
                return this.PrioritySearchField;
            }
            set {
                this.PrioritySearchField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordsFolder {
            get {
                return this.RecordsFolderField;
            }
            set {
                this.RecordsFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordsFolderId {
            get {
                return this.RecordsFolderIdField;
            }
            set {
                this.RecordsFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendGChatEventGW {
            get {
                return this.SendGChatEventGWField;
            }
            set {
                this.SendGChatEventGWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendImEventGw {
            get {
                return this.SendImEventGwField;
            }
            set {
                this.SendImEventGwField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendPhoneEvents2GW {
            get {
                return this.SendPhoneEvents2GWField;
            }
            set {
                this.SendPhoneEvents2GWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendRecords2GW {
            get {
                return this.SendRecords2GWField;
            }
            set {
                this.SendRecords2GWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendSmsEventGW {
            get {
                return this.SendSmsEventGWField;
            }
            set {
                this.SendSmsEventGWField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmsFolder {
            get {
                return this.SmsFolderField;
            }
            set {
                this.SmsFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SmsFolderId {
            get {
                return this.SmsFolderIdField;
            }
            set {
                this.SmsFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SocialFolder {
            get {
                return this.SocialFolderField;
            }
            set {
                this.SocialFolderField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SocialFolderId {
            get {
                return this.SocialFolderIdField;
            }
            set {
                this.SocialFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupressMultiplePhones {
            get {
                return this.SupressMultiplePhonesField;
            }
            set {
                this.SupressMultiplePhonesField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileGwtalk", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileGwtalk")]
    public class ProfileGwtalk : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Carries only a user id and a password, with no host, port or enabled flag. Any such
        /// elements in the input would go to ExtensionData.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string PasswordField;
        
        private string UserIdField;
        
        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileIm", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileIm")]
    public class ProfileIm : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Same shape as ProfileGroupWise, except that it has CustomData in place of Version. Its
        /// contract Name and Namespace also differ, so the two classes are not interchangeable on
        /// the wire.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// An opaque string stored and returned exactly as given. This class neither parses nor
        /// validates it.
        /// </summary>
        private string CustomDataField;
        
        private bool EnabledField;
        
        private string HostField;
        
        private string PasswordField;
        
        /// <summary>
        /// A plain int with no range check. It is 0 when the element is missing.
        /// </summary>
        private int PortField;
        
        private bool UseSSLField;
        
        private string UserIdField;
        
        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomData {
            get {
                return this.CustomDataField;
            }
            set {
                this.CustomDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Host {
            get {
                return this.HostField;
            }
            set {
                this.HostField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSSL {
            get {
                return this.UseSSLField;
            }
            set {
                this.UseSSLField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileMessagingWindow", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileMessagingWindow")]
    public class ProfileMessagingWindow : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Display options for a messaging window. The three bools are independent of each other
        /// and of NumRecentMessages.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DisplayNameField;
        
        private bool MessagesFromNewLineField;
        
        /// <summary>
        /// Any int is accepted, zero and negative values included. A missing element leaves 0.
        /// </summary>
        private int NumRecentMessagesField;
        
        private bool ShowHistoryField;

        private bool ShowNamesField;
        
        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MessagesFromNewLine {
            get {
                return this.MessagesFromNewLineField;
            }
            set {
                this.MessagesFromNewLineField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumRecentMessages {
            get {
                return this.NumRecentMessagesField;
            }
            set {
                this.NumRecentMessagesField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowHistory {
            get {
                return this.ShowHistoryField;
            }
            set {
                this.ShowHistoryField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowNames {
            get {
                return this.ShowNamesField;
            }
            set {
                this.ShowNamesField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileMessagingFonts", Namespace="http://www.profiles.example/datacontract/2015/09/10/ProfileMessagingFonts")]
    public class ProfileMessagingFonts : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// The only class here with nested contract members. Its two font members are
        /// ProfileMessagingFontsSettings values serialized as child elements under their own member
        /// names.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// This flag is not tied to the two font members. It can be true while either one is null,
        /// and nothing here checks the combination.
        /// </summary>
        private bool CustomFontsAvailableField;
        
        /// <summary>
        /// Starts out null on a new instance, because no constructor or initializer sets it. It
        /// also stays null after reading input that has no IncomingMessageFonts element, so callers
        /// must check before using it.
        /// </summary>
        private ProfileMessagingFontsSettings IncomingMessageFontsField;

        /// <summary>
        /// Same rules as IncomingMessageFonts: null unless assigned or read, and set independently
        /// of it.
        /// </summary>
        private ProfileMessagingFontsSettings OutgoingMessageFontsField;
        
        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomFontsAvailable {
            get {
                return this.CustomFontsAvailableField;
            }
            set {
                this.CustomFontsAvailableField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileMessagingFontsSettings IncomingMessageFonts {
            // Returns the nested value as stored, with no default object created when it is null.
            get {
                return this.IncomingMessageFontsField;
            }
            set {
                this.IncomingMessageFontsField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ProfileMessagingFontsSettings OutgoingMessageFonts {
            get {
                return this.OutgoingMessageFontsField;
            }
            set {
                this.OutgoingMessageFontsField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileSalesForce", Namespace="http://www.profiles.example/datacontract/2013/04/16/ProfileSalesForce")]
    public class ProfileSalesForce : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Enabled, Password, SecurityToken and UserId are stored independently. Turning Enabled
        /// off clears none of the other three.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool EnabledField;
        
        private string PasswordField;
        
        /// <summary>
        /// A string kept separate from Password. Each one is set and serialized as its own element,
        /// and nothing here combines them.
        /// </summary>
        private string SecurityTokenField;
        
        private string UserIdField;

        /// <remarks/>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityToken {
            get {
                return this.SecurityTokenField;
            }
            set {
                this.SecurityTokenField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            // Like every member here, its element name matches the property name exactly. It is
            // the last member in alphabetical order, so it is written after SecurityToken.
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
}
