using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Reflection;
namespace GWConnect2.WebReference
{
    using GWConnect2;
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    public class sendItemRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static sendItemRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(sendItemRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "KXECpQcui6oZ3PmAuVSCs25mdYrtDw2SYWqMxWpIbFQ="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(sendItemRequestCompletedEventArgs));
        }

        private object[] results;

        internal sendItemRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public sendItemResponse Result { get { RaiseExceptionIfNecessary(); return (sendItemResponse)(results[0]); } }
    }
}
