namespace QualeZa.Abstract
{
    using System;
    using System.ServiceModel;
    using ralrelix.eu._2014._07._18;
    using ralrelix.eu.datacontract._2014._04._22.ServiceFault;

    [ServiceContract(Namespace = "http://licensing.example/2014/07/18", Name = "ILicenseManager", SessionMode = SessionMode.Required)]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface ILicenseManager
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAuthenticate(string user, string password, AsyncCallback callback, object asyncState);

        bool EndAuthenticate(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        [FaultContract(typeof(ServiceFault), Name = "ServiceFault", Namespace = "http://licensing.example/datacontract/2014/04/22/ServiceFault")]
        IAsyncResult BeginLicenseKey(AsyncCallback callback, object asyncState);

        LicenseInfo EndLicenseKey(IAsyncResult result);
    }
}
