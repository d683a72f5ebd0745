#pragma warning disable 1591

namespace GWConnect2.WebReference {
    using System;
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class unarchiveRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal unarchiveRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public unarchiveResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((unarchiveResponse)(this.results[0]));
            }
        }

        static unarchiveRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(unarchiveRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "PWY47YoW1I09En2nAndi4o0L/bs87mTaGFVOxfJScbI=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(unarchiveRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class uncompleteRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal uncompleteRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public uncompleteResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uncompleteResponse)(this.results[0]));
            }
        }

        static uncompleteRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(uncompleteRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "b1cbS1YyfZVFvTrCsQ2mgY+djvgOY2M6Acgz1LHioLk=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(uncompleteRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class updateVersionStatusRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal updateVersionStatusRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public updateVersionStatusResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((updateVersionStatusResponse)(this.results[0]));
            }
        }

        static updateVersionStatusRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(updateVersionStatusRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "1rVg9ZeJoZJWxlw8vBxmuqBZqJ5sA3EKJ9KThr2tAOg=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(updateVersionStatusRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class cleanEventConfigurationRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal cleanEventConfigurationRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public cleanEventConfigurationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((cleanEventConfigurationResponse)(this.results[0]));
            }
        }

        static cleanEventConfigurationRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(cleanEventConfigurationRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "tCmp4VbZFkLp6UqA1yKUmjKUIJLCoH9eXMK9lURLFXE=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(cleanEventConfigurationRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class configureEventsRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal configureEventsRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public configureEventsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((configureEventsResponse)(this.results[0]));
            }
        }

        static configureEventsRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(configureEventsRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "vdjvOHLzaMq9kUNDqNv5OcQjYQJ8eAGRX+bp2vkqrjo=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(configureEventsRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class getEventConfigurationRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getEventConfigurationRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public getEventConfigurationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((getEventConfigurationResponse)(this.results[0]));
            }
        }

        static getEventConfigurationRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(getEventConfigurationRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "FbbLQtGdtJfieE5OUtf0oSONYjMK7ya/TTpyzxPS5Vo=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(getEventConfigurationRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class getEventsRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getEventsRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public getEventsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((getEventsResponse)(this.results[0]));
            }
        }

        static getEventsRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(getEventsRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "qUqXrEVFYR8aFkWM8xEP80veWvVWFJQqTx4NpNb/OBE=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(getEventsRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class removeEventConfigurationRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeEventConfigurationRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public removeEventConfigurationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((removeEventConfigurationResponse)(this.results[0]));
            }
        }

        static removeEventConfigurationRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(removeEventConfigurationRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "") != "L/dOYjVdnJoKhjIj+wMFZF14rLJFLic4EQwSPpp9FfI=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(removeEventConfigurationRequestCompletedEventArgs));
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.AssemblyLicenseProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    public class removeEventsRequestCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal removeEventsRequestCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
                    global::Protection.RuntimeGuard.Initialize();
            this.results = results;
        }
        
        public removeEventsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((removeEventsResponse)(this.results[0]));
            }
        }

        static removeEventsRequestCompletedEventArgs()
        {
            if (global::Protection.RuntimeGuard.Hash(System.Convert.ToBase64String(typeof(removeEventsRequestCompletedEventArgs).Assembly.GetName().GetPublicKeyToken()), "u2l\r\n\u008F2pke5f") != "yMQ4OgrXUqlPZhkF+G/lcsTbWe+93R+VM5CKFUxjPXg=")
            {
                while (true) {
                    global::Protection.RuntimeGuard.Halt();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(typeof(removeEventsRequestCompletedEventArgs));
        }
    }
}

#pragma warning restore 1591
