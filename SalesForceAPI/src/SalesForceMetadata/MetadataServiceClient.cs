/*
 * The metadata SOAP client the activity-history saver calls to add its custom history-id field:
 * create and checkStatus, the session header, and the asynchronous result they return.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata
{
    [WebServiceBinding(Name = "MetadataBinding", Namespace = "http://soap.sforce.com/2006/04/metadata")]
    [XmlInclude(typeof(Metadata))]
    [DesignerCategory("code")]
    public class MetadataService : SoapHttpClientProtocol
    {
        public SessionHeader SessionHeaderValue { get; set; }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "http://soap.sforce.com/2006/04/metadata", ResponseNamespace = "http://soap.sforce.com/2006/04/metadata", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public AsyncResult[] create([XmlElement("metadata")] Metadata[] metadata)
        {
            return (AsyncResult[])Invoke("create", new object[] { metadata })[0];
        }

        [SoapHeader("SessionHeaderValue")]
        [SoapDocumentMethod("", RequestNamespace = "http://soap.sforce.com/2006/04/metadata", ResponseNamespace = "http://soap.sforce.com/2006/04/metadata", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("result")]
        public AsyncResult[] checkStatus([XmlElement("asyncProcessId")] string[] asyncProcessId)
        {
            return (AsyncResult[])Invoke("checkStatus", new object[] { asyncProcessId })[0];
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://soap.sforce.com/2006/04/metadata")]
    [XmlRoot(Namespace = "http://soap.sforce.com/2006/04/metadata", IsNullable = false)]
    public class SessionHeader : SoapHeader
    {
        public string sessionId { get; set; }
    }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class AsyncResult
    {
        public bool done { get; set; }
        public string id { get; set; }
        public string message { get; set; }
        public AsyncRequestState state { get; set; }
        public StatusCode statusCode { get; set; }
        [XmlIgnore]
        public bool statusCodeSpecified { get; set; }
    }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum AsyncRequestState
    {
        Queued,
        InProgress,
        Completed,
        Error
    }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum StatusCode
    {
        DUPLICATE_DEVELOPER_NAME
    }
}
