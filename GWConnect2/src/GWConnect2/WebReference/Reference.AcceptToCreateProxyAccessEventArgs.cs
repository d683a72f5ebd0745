namespace GWConnect2.WebReference {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class acceptRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static acceptRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(acceptRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "AZu2Q/66VwXw0NW9/O6RF0zESYBtYV8ZCL2Zm2YDWKw=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(acceptRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal acceptRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public acceptResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((acceptResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class acceptShareRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static acceptShareRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(acceptShareRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "4TSJ1Acs11Z7Ija/seiLo+CnF10sYuNZKZ7z8GWnR0A=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(acceptShareRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal acceptShareRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public acceptShareResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((acceptShareResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class addItemRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static addItemRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(addItemRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "LIdCxHmUgulcEDCIgb5UKVMY8BZlcgMdMV26Gs2MEmQ=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(addItemRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal addItemRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public addItemResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((addItemResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class addItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static addItemsRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(addItemsRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "lG+/7WeevHe7v3AbhKMXehPoAw8GGmmiYhPIsPva+x0=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(addItemsRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal addItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public addItemsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((addItemsResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class addMembersRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static addMembersRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(addMembersRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "cMoGu6/TnKGTJ1e8vvRkvq1CYfxc32q3Kqjzn0Ax+PM=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(addMembersRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal addMembersRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public addMembersResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((addMembersResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class archiveRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static archiveRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(archiveRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "wkVpxwPsFsTgAa/b1DeIDFbUxeJQ4XTSTdi9beoqY4w=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(archiveRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal archiveRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public archiveResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((archiveResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class closeFreeBusySessionRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static closeFreeBusySessionRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(closeFreeBusySessionRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "37vSEWeGULS0/d1KF1dxGOKWtXHceEoLSYv35e90Enc=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(closeFreeBusySessionRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal closeFreeBusySessionRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public closeFreeBusySessionResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((closeFreeBusySessionResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class completeRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static completeRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(completeRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "PNWPbSzEkJpgb9SRPftzy3NrflLRGj7hk8MM6FG6yQM=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(completeRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal completeRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public completeResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((completeResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createCursorRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static createCursorRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(createCursorRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "9Rdr/pjIDdRD/6Zcv/2ju7IX4uL/KsKPVgQWJkYpfhM=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(createCursorRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal createCursorRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public createCursorResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((createCursorResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createItemRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static createItemRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(createItemRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "ttS3UBrnnbAFrf0rEIejiOeUT/nMhXOqtJR5+lpzY+E=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(createItemRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal createItemRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public createItemResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((createItemResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static createItemsRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(createItemsRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "83XjvmB9sNNjgnuY9A44Bz/lT3omrlkUWkva0GzwZQk=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(createItemsRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal createItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public createItemsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((createItemsResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createJunkEntryRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static createJunkEntryRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(createJunkEntryRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "NMCXmmwmjyKMgbfYe649w58cPh/N2vcuMmlH/nm/bnM=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(createJunkEntryRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal createJunkEntryRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public createJunkEntryResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((createJunkEntryResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createNotifyRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static createNotifyRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(createNotifyRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "R4PXrkRZ8r0yAkLrQjqS6tWgMbQK4a8NZX50/H8XMc8=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(createNotifyRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal createNotifyRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public createNotifyResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((createNotifyResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createProxyAccessRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        static createProxyAccessRequestCompletedEventArgs() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(createProxyAccessRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "wN6ON3K9xxIVYRjUYuzSIS5zxaAjkhQTUpnpTIdSqZY=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(createProxyAccessRequestCompletedEventArgs));
        }
        
        private object[] results;
        
        internal createProxyAccessRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            ModuleInitializer.Run();
            this.results = results;
        }
        
        /// <remarks/>
        public createProxyAccessResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((createProxyAccessResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/events")]
    public class removeEventsRequest {
        static removeEventsRequest() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(removeEventsRequest).Assembly.GetName().GetPublicKeyToken()), "") != "QhybwzfCwR3t+7gDxpkBL4msMKaPCwuQbMV91hxUd7A=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeEventsRequest));
        }
        
        private string keyField;
        
        private System.DateTime fromField;
        
        private bool fromFieldSpecified;
        
        private System.DateTime untilField;
        
        private bool untilFieldSpecified;
        
        public removeEventsRequest() {
            ModuleInitializer.Run();
        }
        
        /// <remarks/>
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime from {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromSpecified {
            get {
                return this.fromFieldSpecified;
            }
            set {
                this.fromFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime until {
            get {
                return this.untilField;
            }
            set {
                this.untilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool untilSpecified {
            get {
                return this.untilFieldSpecified;
            }
            set {
                this.untilFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.novell.com/2005/01/GroupWise/events")]
    public class removeEventsResponse {
        static removeEventsResponse() {
            if ((Protection.IntegrityGuard.ComputeTokenHash(System.Convert.ToBase64String(typeof(removeEventsResponse).Assembly.GetName().GetPublicKeyToken()), "") != "kHUMUr29envJShkSa+cJPofvcXE6OP8Aj1Vn39tuKmw=")) {
                while (true) {
                    Protection.IntegrityGuard.Halt();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(removeEventsResponse));
        }
        
        private Status statusField;
        
        public removeEventsResponse() {
            ModuleInitializer.Run();
        }
        
        /// <remarks/>
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
