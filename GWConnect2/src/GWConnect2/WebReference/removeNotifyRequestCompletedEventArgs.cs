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
    [DebuggerStepThrough()]
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    [DesignerCategory("code")]
    public class removeNotifyRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static removeNotifyRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(removeNotifyRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "d\x98r\r\n\x8eibsvbx") != "NJozfNySBf11MZxf7HQeGaGEtpcGD0J2klihTq5P+0M="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(removeNotifyRequestCompletedEventArgs));
        }
        private object[] results;

        internal removeNotifyRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public removeNotifyResponse Result { get { RaiseExceptionIfNecessary(); return (removeNotifyResponse)(results[0]); } }
    }
}
