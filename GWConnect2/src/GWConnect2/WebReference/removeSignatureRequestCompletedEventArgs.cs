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
    [DebuggerStepThrough()]
    [GeneratedCode("System.Web.Services", "4.6.81.0")]
    [DesignerCategory("code")]
    public class removeSignatureRequestCompletedEventArgs : AsyncCompletedEventArgs
    {

        static removeSignatureRequestCompletedEventArgs()
        {
            if ((Protection.IntegrityCheck.ComputeHash(Convert.ToBase64String((Type.GetTypeFromHandle(typeof(removeSignatureRequestCompletedEventArgs).TypeHandle)).Assembly.GetName().GetPublicKeyToken()), "") != "JUuGFNUhCkG+3ySDMq2RN2/nG6yTvkFcKjHf8fEfgEQ="))
            {
                while (true)
                {
                    Protection.IntegrityCheck.Fail();
                }
            }
            LicenseManager.Validate(typeof(removeSignatureRequestCompletedEventArgs));
        }

        private object[] results;

        internal removeSignatureRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            RuntimeGuard.Initialize();
            this.results = results;
        }

        public removeSignatureResponse Result { get { RaiseExceptionIfNecessary(); return (removeSignatureResponse)(results[0]); } }
    }
}
