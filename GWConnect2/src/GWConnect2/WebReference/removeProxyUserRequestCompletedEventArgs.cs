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
    [DesignerCategory("code")]
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    public class removeProxyUserRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static removeProxyUserRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(removeProxyUserRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "X1OxJGMxq9mrZ+t1EPMevfzVbmNuvpFf8SSXFHNtlVg="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(removeProxyUserRequestCompletedEventArgs));
        }
        private object[] results;

        internal removeProxyUserRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public removeProxyUserResponse Result { get { RaiseExceptionIfNecessary(); return (removeProxyUserResponse)(results[0]); } }
    }
}
