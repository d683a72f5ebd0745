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
    public class resendRequestCompletedEventArgs : AsyncCompletedEventArgs
    {

        static resendRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(resendRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "uIS8gVnN2RotHBZyMeo7gOhDQ53tzAJlf/cycNW8zLA="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(resendRequestCompletedEventArgs));
        }

        private object[] results;

        internal resendRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public resendResponse Result { get { RaiseExceptionIfNecessary(); return (resendResponse)(results[0]); } }
    }
}
