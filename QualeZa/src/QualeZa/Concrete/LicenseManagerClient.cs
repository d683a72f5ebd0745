namespace QualeZa.Concrete
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using QualeZa.Abstract;
    using ralrelix.eu._2014._07._18;

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class LicenseManagerClient : ClientBase<ILicenseManager>, ILicenseManager
    {
        public LicenseManagerClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public IAsyncResult BeginAuthenticate(string user, string password, AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginAuthenticate(user, password, callback, asyncState);
        }

        public bool EndAuthenticate(IAsyncResult result)
        {
            return this.Channel.EndAuthenticate(result);
        }

        public IAsyncResult BeginLicenseKey(AsyncCallback callback, object asyncState)
        {
            return this.Channel.BeginLicenseKey(callback, asyncState);
        }

        public LicenseInfo EndLicenseKey(IAsyncResult result)
        {
            return this.Channel.EndLicenseKey(result);
        }
    }
}
