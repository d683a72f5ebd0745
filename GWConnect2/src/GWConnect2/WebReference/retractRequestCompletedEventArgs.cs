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
    [DesignerCategory("code")]
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    public class retractRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static retractRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(retractRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "8b\x9e\r\n\x8eyo3ot4") != "DfrhI9teAYOmd1EEUfnHn3iufGPgRC++P/Kz9qP41Iw="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(retractRequestCompletedEventArgs));
        }
        private object[] results;

        internal retractRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public retractResponse Result { get { RaiseExceptionIfNecessary(); return (retractResponse)(results[0]); } }
    }
}
