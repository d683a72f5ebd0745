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
    [LicenseProvider(typeof(Protection.GuardLicenseProvider))]
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    public class setTimestampRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static setTimestampRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(setTimestampRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "0ii/bPfSuYsUYqXIpgK+LcJPinSCZsqaaEjffamRHoY="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(setTimestampRequestCompletedEventArgs));
        }

        private object[] results;

        internal setTimestampRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public setTimestampResponse Result { get { RaiseExceptionIfNecessary(); return (setTimestampResponse)(results[0]); } }
    }
}
