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
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DebuggerStepThrough()]
    public class unacceptRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static unacceptRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(unacceptRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "d4j/zomrr5Ah705msJiHraUfPpiTZAyxFzTp60EjipA="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(unacceptRequestCompletedEventArgs));
        }
        private object[] results;

        internal unacceptRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public unacceptResponse Result { get { RaiseExceptionIfNecessary(); return (unacceptResponse)(results[0]); } }
    }
}
