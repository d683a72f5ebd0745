// Data types of the generated GroupWise SOAP proxy that the binding and the connector use and no
// piece held. Only the members that the connector reads or writes.
namespace GWConnect2.WebReference {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [XmlRoot("session", Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class @string : System.Web.Services.Protocols.SoapHeader {
        [XmlText] public string Value { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [XmlRoot("gwTrace", Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class boolean : System.Web.Services.Protocols.SoapHeader {
        [XmlText] public string Value { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class Status {
        public int code { get; set; }
        public string description { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [XmlInclude(typeof(Mail))]
    [XmlInclude(typeof(Contact))]
    public partial class Item {
        public string id { get; set; }
        public string name { get; set; }
        public string container { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class Mail : Item {
        public string subject { get; set; }
        public string subType { get; set; }
        public Distribution distribution { get; set; }
        public ItemStatus status { get; set; }
        [XmlArrayItem("attachment", IsNullable=false)]
        public AttachmentItemInfo[] attachments { get; set; }
        [XmlArrayItem("field", IsNullable=false)]
        public string[] xField { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class Contact : Item {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string organization { get; set; }
        public string department { get; set; }
        public string title { get; set; }
        [XmlArrayItem("phone", IsNullable=false)]
        public PhoneNumber[] phoneList { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class PhoneNumber {
        [XmlAttribute] public int type { get; set; }
        [XmlText] public string Value { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class NameAndEmail {
        public string displayName { get; set; }
        public string email { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class From : NameAndEmail { }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class Recipient : NameAndEmail {
        public DistributionType distType { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class Distribution {
        public From from { get; set; }
        public string to { get; set; }
        [XmlArrayItem("recipient", IsNullable=false)]
        public Recipient[] recipients { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class AttachmentItemInfo {
        public string name { get; set; }
        [XmlElement(DataType="base64Binary")]
        public byte[] data { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    [XmlInclude(typeof(SystemFolder))]
    public partial class Folder {
        public string id { get; set; }
        public string name { get; set; }
        public string parent { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class SystemFolder : Folder {
        public FolderType folderType { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class AddressBook {
        public string id { get; set; }
        public string name { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class PlainText {
        public string username { get; set; }
        public string password { get; set; }
    }

    [XmlType(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public partial class ItemChanges {
        public Item update { get; set; }
    }

    public partial class IMAP : Account { }
    public partial class Custom { }
    public partial class JunkEntry { }
    public partial class MoveItem { }
    public partial class ModifyItem { }
    public partial class Rights { }
    public partial class Owner { }
    public partial class Library { }
    public partial class ItemList { }
    public partial class GroupMember { }
    public partial class FreeBusyStats { }
    public partial class FreeBusyInfo { }
    public partial class Filter { }
    public partial class AccessControlListEntry { }

    public partial class loginRequest {
        public PlainText auth { get; set; }
        public string application { get; set; }
    }

    public partial class loginResponse {
        public string session { get; set; }
        public UserInfo userinfo { get; set; }
        public Status status { get; set; }
    }

    public partial class logoutResponse {
        public Status status { get; set; }
    }

    public partial class getFolderListRequest {
        public string parent { get; set; }
        public bool recurse { get; set; }
    }

    public partial class getFolderListResponse {
        [XmlArrayItem("folder", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public Folder[] folders { get; set; }
        public Status status { get; set; }
    }

    public partial class getAddressBookListResponse {
        [XmlArrayItem("book", Namespace="http://schemas.novell.com/2005/01/GroupWise/types", IsNullable=false)]
        public AddressBook[] books { get; set; }
        public Status status { get; set; }
    }

    public partial class sendItemRequest {
        public Item item { get; set; }
    }

    public partial class sendItemResponse {
        public string[] id { get; set; }
        public Status status { get; set; }
    }

    public partial class createItemRequest {
        public Item item { get; set; }
    }

    public partial class createItemResponse {
        public string[] id { get; set; }
        public Status status { get; set; }
    }

    public partial class modifyItemRequest {
        public string id { get; set; }
        public ItemChanges updates { get; set; }
    }

    public partial class modifyItemResponse {
        public Status status { get; set; }
    }
}
