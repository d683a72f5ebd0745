/*
 * The enterprise SOAP client the controller and the activity-history saver call: the service
 * with the operations they use (login, logout, query, queryMore, create, update,
 * getServerTimestamp), its session header, and the objects those operations carry. The login
 * address comes from the setting SforceServiceUrl (Properties.Settings); after login the
 * controller points Url at the server the login answered with.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace SalesForceAPI.SalesForce
{
    [WebServiceBinding(Name = "SoapBinding", Namespace = "urn:enterprise.soap.sforce.com")]
    [XmlInclude(typeof(sObject))]
    [DesignerCategory("code")]
    public class SforceService : SoapHttpClientProtocol
    {
        public SforceService()
        {
            Url = Properties.Settings.Default.SforceServiceUrl;
        }

        public SessionHeader SessionHeaderValue { get; set; }

        [SoapDocumentMethod("", RequestNamespace = "urn:enterprise.soap.sforce.com", ResponseNamespace = "urn:enterprise.soap.sforce.com", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public LoginResult login(string username, string password)
        {
            return (LoginResult)Invoke("login", new object[] { username, password })[0];
        }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "urn:enterprise.soap.sforce.com", ResponseNamespace = "urn:enterprise.soap.sforce.com", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void logout()
        {
            Invoke("logout", new object[0]);
        }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "urn:enterprise.soap.sforce.com", ResponseNamespace = "urn:enterprise.soap.sforce.com", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public QueryResult query(string queryString)
        {
            return (QueryResult)Invoke("query", new object[] { queryString })[0];
        }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "urn:enterprise.soap.sforce.com", ResponseNamespace = "urn:enterprise.soap.sforce.com", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public QueryResult queryMore(string queryLocator)
        {
            return (QueryResult)Invoke("queryMore", new object[] { queryLocator })[0];
        }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "urn:enterprise.soap.sforce.com", ResponseNamespace = "urn:enterprise.soap.sforce.com", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public SaveResult[] create([XmlElement("sObjects")] sObject[] sObjects)
        {
            return (SaveResult[])Invoke("create", new object[] { sObjects })[0];
        }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "urn:enterprise.soap.sforce.com", ResponseNamespace = "urn:enterprise.soap.sforce.com", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public SaveResult[] update([XmlElement("sObjects")] sObject[] sObjects)
        {
            return (SaveResult[])Invoke("update", new object[] { sObjects })[0];
        }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "urn:enterprise.soap.sforce.com", ResponseNamespace = "urn:enterprise.soap.sforce.com", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public GetServerTimestampResult getServerTimestamp()
        {
            return (GetServerTimestampResult)Invoke("getServerTimestamp", new object[0])[0];
        }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:enterprise.soap.sforce.com")]
    [XmlRoot(Namespace = "urn:enterprise.soap.sforce.com", IsNullable = false)]
    public class SessionHeader : SoapHeader
    {
        public string sessionId { get; set; }
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public class LoginResult
    {
        public string metadataServerUrl { get; set; }
        public bool passwordExpired { get; set; }
        public string serverUrl { get; set; }
        public string sessionId { get; set; }
        public string userId { get; set; }
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public class QueryResult
    {
        public bool done { get; set; }

        [XmlElement(IsNullable = true)]
        public string queryLocator { get; set; }

        [XmlElement("records")]
        public sObject[] records { get; set; }

        public int size { get; set; }
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public class SaveResult
    {
        [XmlElement("errors")]
        public Error[] errors { get; set; }

        public string id { get; set; }

        public bool success { get; set; }
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public class Error
    {
        public string message { get; set; }
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public class GetServerTimestampResult
    {
        public DateTime timestamp { get; set; }
    }

    [XmlInclude(typeof(Contact))]
    [XmlInclude(typeof(Lead))]
    [XmlInclude(typeof(Task))]
    [XmlInclude(typeof(User))]
    [XmlInclude(typeof(Profile))]
    [XmlInclude(typeof(UserLicense))]
    [XmlInclude(typeof(PermissionSet))]
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class sObject
    {
        public string Id { get; set; }
    }

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class Contact : sObject
    {
        [XmlElement(DataType = "date", IsNullable = true)]
        public DateTime? Birthdate { get; set; }
        public string Department { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string FirstName { get; set; }
        public string HomePhone { get; set; }
        public string LastName { get; set; }
        public string MailingCity { get; set; }
        public string MailingCountry { get; set; }
        public string MailingPostalCode { get; set; }
        public string MailingState { get; set; }
        public string MailingStreet { get; set; }
        public string MobilePhone { get; set; }
        public string Name { get; set; }
        public string OtherCity { get; set; }
        public string OtherCountry { get; set; }
        public string OtherPostalCode { get; set; }
        public string OtherState { get; set; }
        public string OtherStreet { get; set; }
        public string Phone { get; set; }
        public string Title { get; set; }
    }

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class Lead : sObject
    {
        public string City { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobilePhone { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string PostalCode { get; set; }
        public string State { get; set; }
        public string Street { get; set; }
        public string Title { get; set; }
    }

    /// <summary>An activity; the client keeps its own history id in the custom field GWTalkHistoryID__c.</summary>
    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class Task : sObject
    {
        [XmlElement(DataType = "date", IsNullable = true)]
        public DateTime? ActivityDate { get; set; }
        [XmlElement(IsNullable = true)]
        public int? CallDurationInSeconds { get; set; }
        public string CallType { get; set; }
        public string Description { get; set; }
        public string GWTalkHistoryID__c { get; set; }
        public string Priority { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
        public string WhoId { get; set; }
    }

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class User : sObject
    {
    }

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class Profile : sObject
    {
    }

    [XmlType(Namespace = "urn:sobject.enterprise.soap.sforce.com")]
    public class UserLicense : sObject
    {
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public class DataCategory
    {
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public class PicklistEntry
    {
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public enum soapType
    {
    }

    [XmlType(Namespace = "urn:enterprise.soap.sforce.com")]
    public enum fieldType
    {
    }
}
