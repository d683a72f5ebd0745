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
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    [DebuggerStepThrough()]
    public class removeMembersRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static removeMembersRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(removeMembersRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "0yc\r\n\x8ege4e\x9by") != "nBn/luxp8jO+olTXIwWhh88Fu5kTCTq0yN0j23mdSt4="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(removeMembersRequestCompletedEventArgs));
        }
        private object[] results;

        internal removeMembersRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public removeMembersResponse Result { get { RaiseExceptionIfNecessary(); return (removeMembersResponse)(results[0]); } }
    }
}
