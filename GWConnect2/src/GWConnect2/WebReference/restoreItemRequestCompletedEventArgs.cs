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
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class restoreItemRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static restoreItemRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(restoreItemRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "pAFIMyUZmbYUmPt/KK0FRi45k8GvCsWjqBNasObr+Jg="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(restoreItemRequestCompletedEventArgs));
        }
        private object[] results;

        internal restoreItemRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public restoreItemResponse Result { get { RaiseExceptionIfNecessary(); return (restoreItemResponse)(results[0]); } }
    }
}
