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
    public class replyRequestCompletedEventArgs : AsyncCompletedEventArgs
    {

        static replyRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(replyRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "vq9\r\n\x8eq\x955bx2") != "9cFmArvEREnKb63ZCj2zwM5+j0pGBEj52NBdIWIiwaY="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(replyRequestCompletedEventArgs));
        }

        private object[] results;

        internal replyRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public replyResponse Result { get { RaiseExceptionIfNecessary(); return (replyResponse)(results[0]); } }
    }
}
