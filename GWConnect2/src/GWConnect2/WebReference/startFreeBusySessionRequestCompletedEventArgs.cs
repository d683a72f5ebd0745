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
    public class startFreeBusySessionRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        static startFreeBusySessionRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(startFreeBusySessionRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "nGcGfhk0wwCkqHUGVHM1HBzg4jHDBdJ6IGboDhptyQc="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(startFreeBusySessionRequestCompletedEventArgs));
        }
        private object[] results;

        internal startFreeBusySessionRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public startFreeBusySessionResponse Result { get { RaiseExceptionIfNecessary(); return (startFreeBusySessionResponse)(results[0]); } }
    }
}
