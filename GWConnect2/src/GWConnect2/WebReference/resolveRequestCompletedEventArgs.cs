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
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    public class resolveRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static resolveRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(resolveRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "V1mBQLODcyrebkc4RDniDqalYxdeMHHRThcPEi2pHPc="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(resolveRequestCompletedEventArgs));
        }
        private object[] results;

        internal resolveRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public resolveResponse Result { get { RaiseExceptionIfNecessary(); return (resolveResponse)(results[0]); } }
    }
}
