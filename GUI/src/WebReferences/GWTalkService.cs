namespace GUI.eu.ralrelix.gwtalk
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml;

    /// <summary>
    /// SOAP client of the vendor's registration and community service (GWTalkRegistration.asmx).
    /// </summary>
    [WebServiceBinding(Name = "GWTalkServiceSoap", Namespace = RNamespace)]
    public class GWTalkService : SoapHttpClientProtocol
    {
        private const string RNamespace = "http://tempuri.org/";

        [SoapDocumentMethod(RNamespace + "GWT_Contacts2", RequestNamespace = RNamespace, ResponseNamespace = RNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlNode GWT_Contacts2(string login, string password, string cryptPassword)
        {
            return (XmlNode)Invoke("GWT_Contacts2", new object[] { login, password, cryptPassword })[0];
        }

        [SoapDocumentMethod(RNamespace + "GWT_RegistrationNew", RequestNamespace = RNamespace, ResponseNamespace = RNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlNode GWT_RegistrationNew(string email, string fullName, string company, string country, DateTime birthday, string mobilePhone, bool inform, string cryptPassword)
        {
            return (XmlNode)Invoke("GWT_RegistrationNew", new object[] { email, fullName, company, country, birthday, mobilePhone, inform, cryptPassword })[0];
        }

        [SoapDocumentMethod(RNamespace + "EmailExist", RequestNamespace = RNamespace, ResponseNamespace = RNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool EmailExist(string email)
        {
            return (bool)Invoke("EmailExist", new object[] { email })[0];
        }
    }
}
