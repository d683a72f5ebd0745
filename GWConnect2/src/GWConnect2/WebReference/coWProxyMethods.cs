namespace GWConnect2.WebReference {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeCustomDefinitionRequest {
        
        private Custom[] customsField;
        
        private bool booksField;
        
        private bool doAsynchronousField;

        public removeCustomDefinitionRequest() {
            ModuleSetup.Initialize();
            this.booksField = false;
            this.doAsynchronousField = false;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("custom", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public Custom[] customs {
            get {
                return this.customsField;
            }
            set {
                this.customsField = value;
            }
        }
        
        public bool books {
            get {
                return this.booksField;
            }
            set {
                this.booksField = value;
            }
        }
        
        public bool doAsynchronous {
            get {
                return this.doAsynchronousField;
            }
            set {
                this.doAsynchronousField = value;
            }
        }

        static removeCustomDefinitionRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeCustomDefinitionRequest).Assembly.GetName().GetPublicKeyToken()), "") != "BQzkouwuB2+cL1UlA3rRcCtSg8ABGAXMEMjNKrV0Bys=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeCustomDefinitionRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeCustomDefinitionResponse {
        
        private Status statusField;

        public removeCustomDefinitionResponse() {
            ModuleSetup.Initialize();
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        static removeCustomDefinitionResponse() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeCustomDefinitionResponse).Assembly.GetName().GetPublicKeyToken()), "") != "5O7kXattyt3Mu2tSuJkeDVmOSYAigr6IosHuJdOArqc=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeCustomDefinitionResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class purgeRequest {
        
        private string[] itemsField;
        
        private uint recurrenceAllInstancesField;
        
        private bool recurrenceAllInstancesFieldSpecified;
        
        private bool forceField;

        public purgeRequest() {
            ModuleSetup.Initialize();
            this.forceField = false;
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
        
        public uint recurrenceAllInstances {
            get {
                return this.recurrenceAllInstancesField;
            }
            set {
                this.recurrenceAllInstancesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurrenceAllInstancesSpecified {
            get {
                return this.recurrenceAllInstancesFieldSpecified;
            }
            set {
                this.recurrenceAllInstancesFieldSpecified = value;
            }
        }
        
        public bool force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }

        static purgeRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(purgeRequest).Assembly.GetName().GetPublicKeyToken()), "") != "jYVKFFlaBDJh7aVY9AZOAApU4nSeZlUeiTCr4aXFV/U=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(purgeRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class purgeResponse {
        
        private Status statusField;

        public purgeResponse() {
            ModuleSetup.Initialize();
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        static purgeResponse() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(purgeResponse).Assembly.GetName().GetPublicKeyToken()), "") != "oMYvr7N/gpVzTzbPgfhGioh6+cHHz8yZzJ3PdeuYUVM=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(purgeResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class readCursorRequest {
        
        private string containerField;
        
        private int cursorField;
        
        private bool forwardField;
        
        private CursorSeek positionField;
        
        private int countField;

        public readCursorRequest() {
            ModuleSetup.Initialize();
            this.forwardField = true;
            this.positionField = CursorSeek.current;
            this.countField = 0;
        }
        
        public string container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
        
        public int cursor {
            get {
                return this.cursorField;
            }
            set {
                this.cursorField = value;
            }
        }
        
        public bool forward {
            get {
                return this.forwardField;
            }
            set {
                this.forwardField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(CursorSeek.current)]
        public CursorSeek position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }

        static readCursorRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(readCursorRequest).Assembly.GetName().GetPublicKeyToken()), "") != "7BvWV2wcNmwGBshrwjqgz+Zpy8cc5pc/sCsgSKQATds=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(readCursorRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class readCursorResponse {
        
        private ItemList itemsField;
        
        private Status statusField;

        public readCursorResponse() {
            ModuleSetup.Initialize();
        }
        
        public ItemList items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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

        static readCursorResponse() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(readCursorResponse).Assembly.GetName().GetPublicKeyToken()), "") != "AyC0elonzNT0yQmMqCVnQ/8KNn9X3om0P0Q48QZdT70=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(readCursorResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeItemRequest {
        
        private string containerField;
        
        private string idField;

        public removeItemRequest() {
            ModuleSetup.Initialize();
        }
        
        public string container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        static removeItemRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeItemRequest).Assembly.GetName().GetPublicKeyToken()), "") != "rh449W4uuN1Smzi5TBrlpxbHF4MRn3shPF3BSLytPbs=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeItemRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeItemResponse {
        
        private Status statusField;

        public removeItemResponse() {
            ModuleSetup.Initialize();
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        static removeItemResponse() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeItemResponse).Assembly.GetName().GetPublicKeyToken()), "") != "GaDvI2rDNWRd0DyWD5Ty5nM72V8dTAznmtVmT3+igEQ=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeItemResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeItemsRequest {
        
        private string containerField;
        
        private string[] itemsField;
        
        private uint recurrenceAllInstancesField;
        
        private bool recurrenceAllInstancesFieldSpecified;

        public removeItemsRequest() {
            ModuleSetup.Initialize();
        }
        
        public string container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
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
        
        public uint recurrenceAllInstances {
            get {
                return this.recurrenceAllInstancesField;
            }
            set {
                this.recurrenceAllInstancesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurrenceAllInstancesSpecified {
            get {
                return this.recurrenceAllInstancesFieldSpecified;
            }
            set {
                this.recurrenceAllInstancesFieldSpecified = value;
            }
        }

        static removeItemsRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeItemsRequest).Assembly.GetName().GetPublicKeyToken()), "") != "9wUaIkOx+0eWiYhzTY+DL//WKk9O9dFUiUlrdclqVao=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeItemsRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeItemsResponse {
        
        private Status statusField;

        public removeItemsResponse() {
            ModuleSetup.Initialize();
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        static removeItemsResponse() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeItemsResponse).Assembly.GetName().GetPublicKeyToken()), "") != "qRD8fTASFSbQojsdtNABOGU8kqeS4436IsmKzz1bwoI=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeItemsResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeJunkEntryRequest {
        
        private string idField;

        public removeJunkEntryRequest() {
            ModuleSetup.Initialize();
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        static removeJunkEntryRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeJunkEntryRequest).Assembly.GetName().GetPublicKeyToken()), "") != "AUSI6JrM128ux8fj/WfnUoFUnY19pm6gVra5SDa1pQQ=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeJunkEntryRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeJunkEntryResponse {
        
        private Status statusField;

        public removeJunkEntryResponse() {
            ModuleSetup.Initialize();
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        static removeJunkEntryResponse() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeJunkEntryResponse).Assembly.GetName().GetPublicKeyToken()), "") != "UZZXcqkYlN+HBppfr9JjhpYW0/alTUQNGLNdMi8ix54=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeJunkEntryResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeMembersRequest {
        
        private string containerField;
        
        private GroupMember[] membersField;

        public removeMembersRequest() {
            ModuleSetup.Initialize();
        }
        
        public string container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("member", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public GroupMember[] members {
            get {
                return this.membersField;
            }
            set {
                this.membersField = value;
            }
        }

        static removeMembersRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeMembersRequest).Assembly.GetName().GetPublicKeyToken()), "") != "1XJhZAEmeAbN8LRHhJp8drzSZW3XY65BZYHpi2U699s=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeMembersRequest));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeMembersResponse {
        
        private Status statusField;

        public removeMembersResponse() {
            ModuleSetup.Initialize();
        }
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        static removeMembersResponse() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeMembersResponse).Assembly.GetName().GetPublicKeyToken()), "") != "QkFpcQOJBYZ0j/jsjtBZIsUPkMgJBiLpuxt/XFlNKlM=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeMembersResponse));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ComponentLicenseProvider))]
    public class removeNotifyRequest {
        
        private string idField;

        public removeNotifyRequest() {
            ModuleSetup.Initialize();
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        static removeNotifyRequest() {
            if ((Integrity.AssemblyGuard.ComputeDigest(System.Convert.ToBase64String(typeof(removeNotifyRequest).Assembly.GetName().GetPublicKeyToken()), "") != "GnHvccH7Ub5X3Jo7Wh7Aah+xkRLl+IDxLWs4SPJqKXQ=")) {
                for (;;) {
                    Integrity.AssemblyGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeNotifyRequest));
        }
    }
}
