namespace GWConnect2.WebReference {
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    public class UserInfo {
        
        private string nameField;
        
        private string emailField;
        
        private string uuidField;
        
        private string useridField;
        
        private string domainField;
        
        private string postOfficeField;
        
        private string systemField;
        
        private string fidField;
        
        private RecipientType recipTypeField;
        
        private bool recipTypeFieldSpecified;
        
        private bool disabledField;
        
        private bool disabledFieldSpecified;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        public string domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        public string postOffice {
            get {
                return this.postOfficeField;
            }
            set {
                this.postOfficeField = value;
            }
        }
        
        public string system {
            get {
                return this.systemField;
            }
            set {
                this.systemField = value;
            }
        }
        
        public string fid {
            get {
                return this.fidField;
            }
            set {
                this.fidField = value;
            }
        }
        
        public RecipientType recipType {
            get {
                return this.recipTypeField;
            }
            set {
                this.recipTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recipTypeSpecified {
            get {
                return this.recipTypeFieldSpecified;
            }
            set {
                this.recipTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disabledSpecified {
            get {
                return this.disabledFieldSpecified;
            }
            set {
                this.disabledFieldSpecified = value;
            }
        }
        
        public UserInfo() {
            global::RuntimeGuard.Initialize();
        }
        static UserInfo() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.UserInfo).Assembly.GetName().GetPublicKeyToken()), "") != "DUztFJssCOS/Qeqa1OWlPHnN0vZ/Kz6fFLXwgdB5vYU=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(UserInfo));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class ProxyFolder : Folder {
        
        private FolderType folderTypeField;
        
        private bool folderTypeFieldSpecified;
        
        private NameAndEmail proxyField;
        
        public FolderType folderType {
            get {
                return this.folderTypeField;
            }
            set {
                this.folderTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool folderTypeSpecified {
            get {
                return this.folderTypeFieldSpecified;
            }
            set {
                this.folderTypeFieldSpecified = value;
            }
        }
        
        public NameAndEmail proxy {
            get {
                return this.proxyField;
            }
            set {
                this.proxyField = value;
            }
        }
        
        public ProxyFolder() {
            global::RuntimeGuard.Initialize();
        }
        static ProxyFolder() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.ProxyFolder).Assembly.GetName().GetPublicKeyToken()), "") != "MryVFNK9qSidm0dhf9UkM5HZBEodMWSVpoEUIKwFIgQ=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(ProxyFolder));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class NNTPFolder : Folder {
        
        private FolderType folderTypeField;
        
        private bool folderTypeFieldSpecified;
        
        private NNTP accountField;
        
        public FolderType folderType {
            get {
                return this.folderTypeField;
            }
            set {
                this.folderTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool folderTypeSpecified {
            get {
                return this.folderTypeFieldSpecified;
            }
            set {
                this.folderTypeFieldSpecified = value;
            }
        }
        
        public NNTP account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        public NNTPFolder() {
            global::RuntimeGuard.Initialize();
        }
        static NNTPFolder() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.NNTPFolder).Assembly.GetName().GetPublicKeyToken()), "") != "a6HYUDOFkW5+zvrwTSXyp0QaYIhR1XCFBakug0h7pqU=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(NNTPFolder));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNTP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMAP))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    public class Account : Item {
        
        private From fromField;
        
        private int serverTimeoutField;
        
        private bool serverTimeoutFieldSpecified;
        
        private AccountFlags flagsField;
        
        private string replyToField;
        
        private string organizationField;
        
        public From from {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        public int serverTimeout {
            get {
                return this.serverTimeoutField;
            }
            set {
                this.serverTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverTimeoutSpecified {
            get {
                return this.serverTimeoutFieldSpecified;
            }
            set {
                this.serverTimeoutFieldSpecified = value;
            }
        }
        
        public AccountFlags flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        public string replyTo {
            get {
                return this.replyToField;
            }
            set {
                this.replyToField = value;
            }
        }
        
        public string organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        public Account() {
            global::RuntimeGuard.Initialize();
        }
        static Account() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.Account).Assembly.GetName().GetPublicKeyToken()), "") != "5UP3dzWu9eFjsuh5nNEMUHBBGuRwOWsit0ud4u23PZE=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(Account));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    public class NNTP : Account {
        
        private string folderField;
        
        private Server inboundField;
        
        private Server outboundField;
        
        private int lifeField;
        
        private bool lifeFieldSpecified;
        
        private int maxMessagesField;
        
        private bool maxMessagesFieldSpecified;
        
        private int newMessagesXDaysOldField;
        
        private bool newMessagesXDaysOldFieldSpecified;
        
        public string folder {
            get {
                return this.folderField;
            }
            set {
                this.folderField = value;
            }
        }
        
        public Server inbound {
            get {
                return this.inboundField;
            }
            set {
                this.inboundField = value;
            }
        }
        
        public Server outbound {
            get {
                return this.outboundField;
            }
            set {
                this.outboundField = value;
            }
        }
        
        public int life {
            get {
                return this.lifeField;
            }
            set {
                this.lifeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lifeSpecified {
            get {
                return this.lifeFieldSpecified;
            }
            set {
                this.lifeFieldSpecified = value;
            }
        }
        
        public int maxMessages {
            get {
                return this.maxMessagesField;
            }
            set {
                this.maxMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMessagesSpecified {
            get {
                return this.maxMessagesFieldSpecified;
            }
            set {
                this.maxMessagesFieldSpecified = value;
            }
        }
        
        public int newMessagesXDaysOld {
            get {
                return this.newMessagesXDaysOldField;
            }
            set {
                this.newMessagesXDaysOldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool newMessagesXDaysOldSpecified {
            get {
                return this.newMessagesXDaysOldFieldSpecified;
            }
            set {
                this.newMessagesXDaysOldFieldSpecified = value;
            }
        }
        
        public NNTP() {
            global::RuntimeGuard.Initialize();
        }
        static NNTP() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.NNTP).Assembly.GetName().GetPublicKeyToken()), "") != "HpcIZqdu9V6br+KQDwbv0bnO1W6cnCQMwnZi+SGTtkQ=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(NNTP));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    public class Server {
        
        private Host hostField;
        
        private ServerFlags flagsField;
        
        private string useridField;
        
        public Host host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public ServerFlags flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        public Server() {
            global::RuntimeGuard.Initialize();
        }
        static Server() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.Server).Assembly.GetName().GetPublicKeyToken()), "") != "hffL6NDKKET1EtNARddWqOMY90SkKeqUet5OxZZSN0I=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(Server));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    public class Host {
        
        private string ipAddressField;
        
        private uint portField;
        
        private bool portFieldSpecified;
        
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        public uint port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        public Host() {
            global::RuntimeGuard.Initialize();
        }
        static Host() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.Host).Assembly.GetName().GetPublicKeyToken()), "") != "+0x2Zlmog13VTsGWeRyoxkhW0IK8EPNFiKVa0KH0D6Q=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(Host));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    public class ServerFlags {
        
        private bool savePasswordField;
        
        private bool savePasswordFieldSpecified;
        
        private bool useIncomingAuthField;
        
        private bool useIncomingAuthFieldSpecified;
        
        private bool secureConnectionField;
        
        private bool secureConnectionFieldSpecified;
        
        private bool authRequiredField;
        
        private bool authRequiredFieldSpecified;
        
        private bool iMAP_ACLField;
        
        private bool iMAP_ACLFieldSpecified;
        
        private bool netMailField;
        
        private bool netMailFieldSpecified;
        
        private bool sSLRequiredField;
        
        private bool sSLRequiredFieldSpecified;
        
        public bool savePassword {
            get {
                return this.savePasswordField;
            }
            set {
                this.savePasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool savePasswordSpecified {
            get {
                return this.savePasswordFieldSpecified;
            }
            set {
                this.savePasswordFieldSpecified = value;
            }
        }
        
        public bool useIncomingAuth {
            get {
                return this.useIncomingAuthField;
            }
            set {
                this.useIncomingAuthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useIncomingAuthSpecified {
            get {
                return this.useIncomingAuthFieldSpecified;
            }
            set {
                this.useIncomingAuthFieldSpecified = value;
            }
        }
        
        public bool secureConnection {
            get {
                return this.secureConnectionField;
            }
            set {
                this.secureConnectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secureConnectionSpecified {
            get {
                return this.secureConnectionFieldSpecified;
            }
            set {
                this.secureConnectionFieldSpecified = value;
            }
        }
        
        public bool authRequired {
            get {
                return this.authRequiredField;
            }
            set {
                this.authRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authRequiredSpecified {
            get {
                return this.authRequiredFieldSpecified;
            }
            set {
                this.authRequiredFieldSpecified = value;
            }
        }
        
        public bool IMAP_ACL {
            get {
                return this.iMAP_ACLField;
            }
            set {
                this.iMAP_ACLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IMAP_ACLSpecified {
            get {
                return this.iMAP_ACLFieldSpecified;
            }
            set {
                this.iMAP_ACLFieldSpecified = value;
            }
        }
        
        public bool netMail {
            get {
                return this.netMailField;
            }
            set {
                this.netMailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMailSpecified {
            get {
                return this.netMailFieldSpecified;
            }
            set {
                this.netMailFieldSpecified = value;
            }
        }
        
        public bool SSLRequired {
            get {
                return this.sSLRequiredField;
            }
            set {
                this.sSLRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSLRequiredSpecified {
            get {
                return this.sSLRequiredFieldSpecified;
            }
            set {
                this.sSLRequiredFieldSpecified = value;
            }
        }
        
        public ServerFlags() {
            global::RuntimeGuard.Initialize();
        }
        static ServerFlags() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.ServerFlags).Assembly.GetName().GetPublicKeyToken()), "") != "WOYL3hKr5radZlUkHI+mY7Jz/pVBrlYq3j9OjQnZfkk=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(ServerFlags));
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(global::Protection.Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    public class AccountFlags {
        
        private bool addSignatureField;
        
        private bool addSignatureFieldSpecified;
        
        private bool addVCardField;
        
        private bool addVCardFieldSpecified;
        
        private bool deleteFromTrashField;
        
        private bool deleteFromTrashFieldSpecified;
        
        private bool downloadExternalBodiesField;
        
        private bool downloadExternalBodiesFieldSpecified;
        
        private bool downloadHeadersOnlyField;
        
        private bool downloadHeadersOnlyFieldSpecified;
        
        private bool downloadNewOnlyField;
        
        private bool downloadNewOnlyFieldSpecified;
        
        private bool expandThreadsField;
        
        private bool expandThreadsFieldSpecified;
        
        private bool lifeDeleteField;
        
        private bool lifeDeleteFieldSpecified;
        
        private bool memberOfFullSyncField;
        
        private bool memberOfFullSyncFieldSpecified;
        
        private bool neverDownloadOldMessagesField;
        
        private bool neverDownloadOldMessagesFieldSpecified;
        
        private bool pollAtStartupField;
        
        private bool pollAtStartupFieldSpecified;
        
        private bool showSubscribedFoldersField;
        
        private bool showSubscribedFoldersFieldSpecified;
        
        private bool syncWhenFolderIsSelectedField;
        
        private bool syncWhenFolderIsSelectedFieldSpecified;
        
        private bool watchMyThreadsField;
        
        private bool watchMyThreadsFieldSpecified;
        
        public bool addSignature {
            get {
                return this.addSignatureField;
            }
            set {
                this.addSignatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addSignatureSpecified {
            get {
                return this.addSignatureFieldSpecified;
            }
            set {
                this.addSignatureFieldSpecified = value;
            }
        }
        
        public bool addVCard {
            get {
                return this.addVCardField;
            }
            set {
                this.addVCardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addVCardSpecified {
            get {
                return this.addVCardFieldSpecified;
            }
            set {
                this.addVCardFieldSpecified = value;
            }
        }
        
        public bool deleteFromTrash {
            get {
                return this.deleteFromTrashField;
            }
            set {
                this.deleteFromTrashField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deleteFromTrashSpecified {
            get {
                return this.deleteFromTrashFieldSpecified;
            }
            set {
                this.deleteFromTrashFieldSpecified = value;
            }
        }
        
        public bool downloadExternalBodies {
            get {
                return this.downloadExternalBodiesField;
            }
            set {
                this.downloadExternalBodiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downloadExternalBodiesSpecified {
            get {
                return this.downloadExternalBodiesFieldSpecified;
            }
            set {
                this.downloadExternalBodiesFieldSpecified = value;
            }
        }
        
        public bool downloadHeadersOnly {
            get {
                return this.downloadHeadersOnlyField;
            }
            set {
                this.downloadHeadersOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downloadHeadersOnlySpecified {
            get {
                return this.downloadHeadersOnlyFieldSpecified;
            }
            set {
                this.downloadHeadersOnlyFieldSpecified = value;
            }
        }
        
        public bool downloadNewOnly {
            get {
                return this.downloadNewOnlyField;
            }
            set {
                this.downloadNewOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downloadNewOnlySpecified {
            get {
                return this.downloadNewOnlyFieldSpecified;
            }
            set {
                this.downloadNewOnlyFieldSpecified = value;
            }
        }
        
        public bool expandThreads {
            get {
                return this.expandThreadsField;
            }
            set {
                this.expandThreadsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expandThreadsSpecified {
            get {
                return this.expandThreadsFieldSpecified;
            }
            set {
                this.expandThreadsFieldSpecified = value;
            }
        }
        
        public bool lifeDelete {
            get {
                return this.lifeDeleteField;
            }
            set {
                this.lifeDeleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lifeDeleteSpecified {
            get {
                return this.lifeDeleteFieldSpecified;
            }
            set {
                this.lifeDeleteFieldSpecified = value;
            }
        }
        
        public bool memberOfFullSync {
            get {
                return this.memberOfFullSyncField;
            }
            set {
                this.memberOfFullSyncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memberOfFullSyncSpecified {
            get {
                return this.memberOfFullSyncFieldSpecified;
            }
            set {
                this.memberOfFullSyncFieldSpecified = value;
            }
        }
        
        public bool neverDownloadOldMessages {
            get {
                return this.neverDownloadOldMessagesField;
            }
            set {
                this.neverDownloadOldMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool neverDownloadOldMessagesSpecified {
            get {
                return this.neverDownloadOldMessagesFieldSpecified;
            }
            set {
                this.neverDownloadOldMessagesFieldSpecified = value;
            }
        }
        
        public bool pollAtStartup {
            get {
                return this.pollAtStartupField;
            }
            set {
                this.pollAtStartupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pollAtStartupSpecified {
            get {
                return this.pollAtStartupFieldSpecified;
            }
            set {
                this.pollAtStartupFieldSpecified = value;
            }
        }
        
        public bool showSubscribedFolders {
            get {
                return this.showSubscribedFoldersField;
            }
            set {
                this.showSubscribedFoldersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showSubscribedFoldersSpecified {
            get {
                return this.showSubscribedFoldersFieldSpecified;
            }
            set {
                this.showSubscribedFoldersFieldSpecified = value;
            }
        }
        
        public bool syncWhenFolderIsSelected {
            get {
                return this.syncWhenFolderIsSelectedField;
            }
            set {
                this.syncWhenFolderIsSelectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool syncWhenFolderIsSelectedSpecified {
            get {
                return this.syncWhenFolderIsSelectedFieldSpecified;
            }
            set {
                this.syncWhenFolderIsSelectedFieldSpecified = value;
            }
        }
        
        public bool watchMyThreads {
            get {
                return this.watchMyThreadsField;
            }
            set {
                this.watchMyThreadsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool watchMyThreadsSpecified {
            get {
                return this.watchMyThreadsFieldSpecified;
            }
            set {
                this.watchMyThreadsFieldSpecified = value;
            }
        }
        
        public AccountFlags() {
            global::RuntimeGuard.Initialize();
        }
        static AccountFlags() {
            if ((global::Protection.Integrity.IntegrityCheck.ComputeHash(global::System.Convert.ToBase64String(typeof(global::GWConnect2.WebReference.AccountFlags).Assembly.GetName().GetPublicKeyToken()), "") != "Z6IceeTmFDIF25kCRg9J5gY0ep83WUi0jSpYLZonsRg=")) {
                for (;;) {
                    global::Protection.Integrity.IntegrityCheck.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(AccountFlags));
        }
    }
}
