namespace GUI.eu.ralrelix.sms
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the vendor's SMS and account service (SKySMSService.asmx).
    /// </summary>
    [WebServiceBinding(Name = "SMSServiceSoap", Namespace = RNamespace)]
    public class SMSService : SoapHttpClientProtocol
    {
        private const string RNamespace = "http://tempuri.org/";

        [SoapDocumentMethod(RNamespace + "GWT_SendSMS", RequestNamespace = RNamespace, ResponseNamespace = RNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GWT_SendSMS(string login, string password, string sender, string recipients, string text)
        {
            return (string)Invoke("GWT_SendSMS", new object[] { login, password, sender, recipients, text })[0];
        }

        [SoapDocumentMethod(RNamespace + "LoginExistCrypt", RequestNamespace = RNamespace, ResponseNamespace = RNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool LoginExistCrypt(string login, string password, string cryptPassword)
        {
            return (bool)Invoke("LoginExistCrypt", new object[] { login, password, cryptPassword })[0];
        }
    }
}
