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
    [DesignerCategory("code")]
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough()]
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    public class stubItemRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static stubItemRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(stubItemRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "HgPYNRP5jZZv8RFAS78Vak0zawOoqgNMw4z33VHVVRU="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(stubItemRequestCompletedEventArgs));
        }
        private object[] results;

        internal stubItemRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public stubItemResponse Result { get { RaiseExceptionIfNecessary(); return (stubItemResponse)(results[0]); } }
    }
}
