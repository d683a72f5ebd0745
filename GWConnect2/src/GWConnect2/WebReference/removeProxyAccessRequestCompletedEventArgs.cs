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
    [DebuggerStepThrough()]
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public class removeProxyAccessRequestCompletedEventArgs : AsyncCompletedEventArgs
    {

        static removeProxyAccessRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(removeProxyAccessRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "4S8kNdCocbDS7CvfDBM7TNhHZo6VmwBgBrp0T2hL5yw="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(removeProxyAccessRequestCompletedEventArgs));
        }

        private object[] results;

        internal removeProxyAccessRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public removeProxyAccessResponse Result { get { RaiseExceptionIfNecessary(); return (removeProxyAccessResponse)(results[0]); } }
    }
}
