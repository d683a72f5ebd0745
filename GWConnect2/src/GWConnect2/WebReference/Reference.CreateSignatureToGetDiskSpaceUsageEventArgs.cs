using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Schema;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace GWConnect2.WebReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class createSignatureRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static createSignatureRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554896)).Assembly.GetName().GetPublicKeyToken()), "") != "9DOlTq1JWCxQyDZdJpiFJzlna0YaQKe3DdAksjvuD28=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554896)));
        }

        private object[] results;

        internal createSignatureRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public createSignatureResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((createSignatureResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class declineRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static declineRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554898)).Assembly.GetName().GetPublicKeyToken()), "") != "RLanJI39V9a4+gBjcCJiyUMke5ZfGE1eTVSsLjZSnAo=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554898)));
        }

        private object[] results;

        internal declineRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public declineResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((declineResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class delegateRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static delegateRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554900)).Assembly.GetName().GetPublicKeyToken()), "") != "HXupeORGGCrZgDiqbTNek0qVf6SMZTFmRWu8tP/1a5Y=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554900)));
        }

        private object[] results;

        internal delegateRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public delegateResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((delegateResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class destroyCursorRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static destroyCursorRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554902)).Assembly.GetName().GetPublicKeyToken()), "") != "CHU1JmEnCuFETPycspVjuSf9ouBX6enVq7BWNKezwbo=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554902)));
        }

        private object[] results;

        internal destroyCursorRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public destroyCursorResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((destroyCursorResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class executeRuleRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static executeRuleRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554904)).Assembly.GetName().GetPublicKeyToken()), "") != "q+Wb01ctPHOvtoSbPrNnOWzvH6jadilxtRoInaSCIs4=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554904)));
        }

        private object[] results;

        internal executeRuleRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public executeRuleResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((executeRuleResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class forwardRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static forwardRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554906)).Assembly.GetName().GetPublicKeyToken()), "") != "oHdl4UuFkhI8yUg5xodebKnX8ADG/EBe2T6yYaVj4sQ=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554906)));
        }

        private object[] results;

        internal forwardRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public forwardResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((forwardResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getAccountListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getAccountListRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554908)).Assembly.GetName().GetPublicKeyToken()), "") != "5aLZfgnd0OcLw/UazvO8RhejSicGhRxuzzQ0GKiKves=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554908)));
        }

        private object[] results;

        internal getAccountListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getAccountListResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getAccountListResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getAddressBookListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getAddressBookListRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554910)).Assembly.GetName().GetPublicKeyToken()), "") != "OBfe4/6RXlP8QQUsYD5IP6uj+L2NEbMr6mJ4EXK04ZY=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554910)));
        }

        private object[] results;

        internal getAddressBookListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getAddressBookListResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getAddressBookListResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getArchiveItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getArchiveItemsRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554912)).Assembly.GetName().GetPublicKeyToken()), "xf4\r\n\u008Cs2\u00993wk") != "cDzm9MxW415mvX62/JgHjeLkNcY+w6I059GL0yagIC4=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554912)));
        }

        private object[] results;

        internal getArchiveItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getArchiveItemsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getArchiveItemsResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getAttachmentRequestMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getAttachmentRequestMessageCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554914)).Assembly.GetName().GetPublicKeyToken()), "") != "Vksh34wRCKubiz1OoSEZflSsXsZOeV/+BwG3Ad37rX8=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554914)));
        }

        private object[] results;

        internal getAttachmentRequestMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getAttachmentResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getAttachmentResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getCategoryListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getCategoryListRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554916)).Assembly.GetName().GetPublicKeyToken()), "") != "G6l1mZIin88yeH9Tle2V6OxREDEeS3MIFSW7DsKAmzA=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554916)));
        }

        private object[] results;

        internal getCategoryListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getCategoryListResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getCategoryListResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getContactHistoryFilterRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getContactHistoryFilterRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554918)).Assembly.GetName().GetPublicKeyToken()), "") != "dy4HFzfoWOrw7NizhdJ8hfAx3vZHpHwAAI/0ZZSdA9c=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554918)));
        }

        private object[] results;

        internal getContactHistoryFilterRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getContactHistoryFilterResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getContactHistoryFilterResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getCustomListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getCustomListRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554920)).Assembly.GetName().GetPublicKeyToken()), "") != "wKV8F2m14r3tLQA8ag1XJ6WZ8JqhiVBEVA78ZCaxyP8=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554920)));
        }

        private object[] results;

        internal getCustomListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getCustomListResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getCustomListResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getDeltasRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getDeltasRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554922)).Assembly.GetName().GetPublicKeyToken()), "") != "G8eDPUBv1d1FQedHzLppwQ6uywOGjzTN7p7MtFDcndk=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554922)));
        }

        private object[] results;

        internal getDeltasRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getDeltasResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getDeltasResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getDeltaInfoRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getDeltaInfoRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554924)).Assembly.GetName().GetPublicKeyToken()), "") != "RXpPkpi9qSqJ/wcal/6qtyDEcVc1JBmlxPQrmixuBtM=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554924)));
        }

        private object[] results;

        internal getDeltaInfoRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getDeltaInfoResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getDeltaInfoResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.AssemblyLicenseProvider))]
    public class getDiskSpaceUsageRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        static getDiskSpaceUsageRequestCompletedEventArgs()
        {
            if (Integrity.IntegrityGuard.DecodeString(Convert.ToBase64String(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554926)).Assembly.GetName().GetPublicKeyToken()), "") != "A2ozvOUnAugSnpPTNF7K6zG3bCD3/lr2yaJ5RlJTS/I=")
            {
                while (true)
                {
                    Integrity.IntegrityGuard.OnTamperDetected();
                }
            }
            LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolution.TypeTokenResolver.ResolveTypeHandle(33554926)));
        }

        private object[] results;

        internal getDiskSpaceUsageRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            ModuleInitializer.Run();
            this.results = results;
        }

        public getDiskSpaceUsageResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((getDiskSpaceUsageResponse)(this.results[0]));
            }
        }
    }
}
