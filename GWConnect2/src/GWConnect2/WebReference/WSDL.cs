using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Tools;
using System.Management;
using System.Timers;
using System.Security.Cryptography;
using NLog;
using SKyLockDemo;

namespace GWConnect2.WebReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getFreeBusyResponse {
        
        private FreeBusyStats freeBusyStatsField;
        
        private FreeBusyInfo[] freeBusyInfoField;
        
        private Status statusField;
        
        public FreeBusyStats freeBusyStats {
            get {
                return this.freeBusyStatsField;
            }
            set {
                this.freeBusyStatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("user", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public FreeBusyInfo[] freeBusyInfo {
            get {
                return this.freeBusyInfoField;
            }
            set {
                this.freeBusyInfoField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getFreeBusyResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getFreeBusyResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getFreeBusyResponse).Assembly.GetName().GetPublicKeyToken()), "") != "VIunwoDKsVSP9ge/5ddSmA1Qb7oh/0U50dRQP6LQ6iM=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getFreeBusyResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getItemRequest {
        
        private string idField;
        
        private string viewField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string view {
            get {
                return this.viewField;
            }
            set {
                this.viewField = value;
            }
        }
        
        public getItemRequest() {
            ProtectionRuntime.Initialize();
        }
        
        static getItemRequest() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getItemRequest).Assembly.GetName().GetPublicKeyToken()), "") != "w9rltPqkcWiCzZMP00GegVD3wRnoS5jNOtzYz18RjKw=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getItemRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getItemResponse {
        
        private Item itemField;
        
        private Status statusField;
        
        public Item item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getItemResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getItemResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getItemResponse).Assembly.GetName().GetPublicKeyToken()), "") != "6yYeyAoZrcrklln5nOR8b+W1y52MUfUXaxk2hDN+WtE=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getItemResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getItemsRequest {
        
        private string containerField;
        
        private string viewField;
        
        private Filter filterField;
        
        private string[] itemsField;
        
        private int countField;
        
        public getItemsRequest() {
            ProtectionRuntime.Initialize();
            this.countField = -1;
        }
        
        public string container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
        
        public string view {
            get {
                return this.viewField;
            }
            set {
                this.viewField = value;
            }
        }
        
        public Filter filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public string[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        static getItemsRequest() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getItemsRequest).Assembly.GetName().GetPublicKeyToken()), "") != "rv458CHEjYpuwOOaPkICXVbdCO22GA6sp8Tnmk1+wd0=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getItemsRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getItemsResponse {
        
        private Item[] itemsField;
        
        private string sidsField;
        
        private Status statusField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public Item[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public string sids {
            get {
                return this.sidsField;
            }
            set {
                this.sidsField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getItemsResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getItemsResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getItemsResponse).Assembly.GetName().GetPublicKeyToken()), "") != "OH84AGTdsBqpLe62x5mtD1dud0pwCkNB6iSLRSUrU/g=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getItemsResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getJunkEntriesRequest {
        
        private JunkHandlingListType containerField;
        
        private bool containerFieldSpecified;
        
        public JunkHandlingListType container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool containerSpecified {
            get {
                return this.containerFieldSpecified;
            }
            set {
                this.containerFieldSpecified = value;
            }
        }
        
        public getJunkEntriesRequest() {
            ProtectionRuntime.Initialize();
        }
        
        static getJunkEntriesRequest() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getJunkEntriesRequest).Assembly.GetName().GetPublicKeyToken()), "") != "cBJxuE5m4++eN/r3VrkAaUz++xmWvxZ54H20e6iHMng=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getJunkEntriesRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getJunkEntriesResponse {
        
        private JunkEntry[] junkField;
        
        private JunkEntry[] blockField;
        
        private JunkEntry[] trustField;
        
        private Status statusField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public JunkEntry[] junk {
            get {
                return this.junkField;
            }
            set {
                this.junkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public JunkEntry[] block {
            get {
                return this.blockField;
            }
            set {
                this.blockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public JunkEntry[] trust {
            get {
                return this.trustField;
            }
            set {
                this.trustField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getJunkEntriesResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getJunkEntriesResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getJunkEntriesResponse).Assembly.GetName().GetPublicKeyToken()), "") != "W/PCj3V/Y3CgaSnlR3QUj/p+JDSzQG+S9GrzTTLD7vM=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getJunkEntriesResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getJunkMailSettingsRequest {
        
        public getJunkMailSettingsRequest() {
            ProtectionRuntime.Initialize();
        }
        
        static getJunkMailSettingsRequest() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getJunkMailSettingsRequest).Assembly.GetName().GetPublicKeyToken()), "") != "aEuDzCrLw7J4vLURlCULG29OgDcvkf14wws11sz4FvQ=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getJunkMailSettingsRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getJunkMailSettingsResponse {
        
        private Custom[] settingsField;
        
        private Status statusField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("setting", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public Custom[] settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getJunkMailSettingsResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getJunkMailSettingsResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getJunkMailSettingsResponse).Assembly.GetName().GetPublicKeyToken()), "") != "zbbGyRzwfvfwzQpNNpxwS7N0CBtQ/k+A2pfeROEqbrQ=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getJunkMailSettingsResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getLibraryItemRequest {
        
        private string libraryField;
        
        private uint documentNumberField;
        
        private bool documentNumberFieldSpecified;
        
        private string versionNumberField;
        
        public string library {
            get {
                return this.libraryField;
            }
            set {
                this.libraryField = value;
            }
        }
        
        public uint documentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentNumberSpecified {
            get {
                return this.documentNumberFieldSpecified;
            }
            set {
                this.documentNumberFieldSpecified = value;
            }
        }
        
        public string versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        public getLibraryItemRequest() {
            ProtectionRuntime.Initialize();
        }
        
        static getLibraryItemRequest() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getLibraryItemRequest).Assembly.GetName().GetPublicKeyToken()), "") != "OX5vtGx0wxS/p5DOgQyEMALCvO+76PkE+yntgg5BO/k=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getLibraryItemRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getLibraryItemResponse {
        
        private Item itemField;
        
        private Status statusField;
        
        public Item item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getLibraryItemResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getLibraryItemResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getLibraryItemResponse).Assembly.GetName().GetPublicKeyToken()), "") != "gMpAQzNug0aQjTXnCzPrWOjN5gmedSwyQkqGdIIH9iE=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getLibraryItemResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getLibraryListRequest {
        
        public getLibraryListRequest() {
            ProtectionRuntime.Initialize();
        }
        
        static getLibraryListRequest() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getLibraryListRequest).Assembly.GetName().GetPublicKeyToken()), "") != "FQCpmaA60OAawlNMayMBH1h5htrY9Sk9nIHWGDsksak=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getLibraryListRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getLibraryListResponse {
        
        private Library[] librariesField;
        
        private Status statusField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("library", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public Library[] libraries {
            get {
                return this.librariesField;
            }
            set {
                this.librariesField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getLibraryListResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getLibraryListResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getLibraryListResponse).Assembly.GetName().GetPublicKeyToken()), "") != "u/1x1jJKFKMrAnp2PH0mO2DHzX8T20M+FSmuWHcLiIY=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getLibraryListResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getMemberOfRequest {
        
        private string useridField;
        
        private string postOfficeField;
        
        private string domainField;
        
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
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
        
        public string domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        public getMemberOfRequest() {
            ProtectionRuntime.Initialize();
        }
        
        static getMemberOfRequest() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getMemberOfRequest).Assembly.GetName().GetPublicKeyToken()), "") != "WIuNVkQR7UFMxjPeVnW0uQnl/gS48w9cDF0doU+4EgY=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getMemberOfRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [LicenseProvider( typeof( AssemblyLicenseProvider))]
    public class getMemberOfResponse {
        
        private Owner[] groupField;
        
        private Status statusField;
        
        [System.Xml.Serialization.XmlElementAttribute("group")]
        public Owner[] group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public getMemberOfResponse() {
            ProtectionRuntime.Initialize();
        }
        
        static getMemberOfResponse() {
            if (IntegrityGuard.ComputeHash(Convert.ToBase64String(typeof(getMemberOfResponse).Assembly.GetName().GetPublicKeyToken()), "") != "e/rUalZTpNRnuJj+FDgbaQ6kkdo1BQoNQKpgT0vLiQY=") {
                while (true) {
                    IntegrityGuard.Halt();
                }
            }
            LicenseManager.Validate(typeof(getMemberOfResponse));
        }
    }
}
