/*
 * Plain data types for address books and contacts, plus event argument classes that carry lists of
 * them. AddressBookInfo describes one book. ContactImportInformation and ExternalContact each wrap
 * a dictionary of contact fields and an optional avatar, and they differ in how a missing key is
 * read.
 */
using System;
using System.Collections.Generic;
using ElleLia.Common;

namespace ElleLia.Abstract
{
    /// <summary>
    /// Class describes address book.
    /// </summary>
    public class AddressBookInfo
    {     
        public string Id { get; private set; }

        public string Name { get; set; }

        public AddressBookType Type { get; private set; }

        public AddressBookOwner BookOwner { get; private set; }

        public string FontText { get; set; }

        public string CanVisible { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Creates a GroupWise-owned book of the given type.
        /// </summary>
        public AddressBookInfo(string id, string name, AddressBookType type)
        {
            Id = id;
            Name = name;
            Type = type;
            BookOwner = AddressBookOwner.GroupWise;
        }

        /// <summary>
        /// Creates a display-only entry. Id stays null, Type and BookOwner keep their enum
        /// defaults, and CanVisible starts as "Hidden".
        /// </summary>
        public AddressBookInfo(string name, string font)
        {
            Name = name;
            FontText = font;
            CanVisible = "Hidden";
        }

        /// <summary>
        /// Creates a book with another owner. Type is always Other.
        /// </summary>
        public AddressBookInfo(string id, string name, AddressBookOwner bookOwner)
        {
            Id = id;
            Name = name;
            Type = AddressBookType.Other;
            BookOwner = bookOwner;
        }
    }

    public class ContactImportInformation
    {
        public Dictionary<string, string> ContactInfo { get; private set; }

        public string DefaultPhone { get; set; }

        public byte[] Avatar { get; private set; }

        public ContactImportInformation(Dictionary<string, string> info, byte[] avatar)
        {
            ContactInfo = info;
            Avatar = avatar;
        }

        /// <summary>
        /// Collects the value of every key that contains type, compared in lower case. Example:
        /// type "icq" matches keys "ICQ" and "icq2" but not "aim". The result follows the
        /// dictionary's key order.
        /// </summary>
        public System.Collections.Generic.List<string> GetBuddiesId(string type)
        {
            var result = new System.Collections.Generic.List<string>();
            foreach (string key in ContactInfo.Keys)
            {
                if (key.ToLower().Contains(type.ToLower()))
                {
                    result.Add(ContactInfo[key]);
                }
            }
            return result;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a missing key, so call ContainsKey first when the key
        /// may be absent.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return ContactInfo[key];
            }
        }

        public bool ContainsKey(string key)
        {
            return ContactInfo.ContainsKey(key);
        }
    }

    public class ExternalContact
    {
        public Dictionary<string, string> ContactInfo { get; private set; }

        public string DefaultPhone { get; set; }

        public byte[] Avatar { get; private set; }

        public ExternalContact(Dictionary<string, string> info, byte[] avatar)
        {
            ContactInfo = info;
            Avatar = avatar;
        }

        /// <summary>
        /// Unlike ContactImportInformation, a missing key yields an empty string instead of
        /// throwing.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return ContactInfo.ContainsKey(key) ? ContactInfo[key] : string.Empty;
            }
        }
    }

    public class GetAddressBookNameListEventArgs : EventArgs
    {
        public List<AddressBookInfo> AddressBookList { get; private set; }

        public GetAddressBookNameListEventArgs(List<AddressBookInfo> addressBookList)
        {
            AddressBookList = addressBookList;
        }
    }

    /// <summary>
    /// Carries the contacts read from one address book together with that book's name.
    /// </summary>
    public class ContactsLoadFromAddressBookArgs : EventArgs
    {
        public IEnumerable<ExternalContact> Contacts { get; private set; }
        public string BookName { get; private set; }

        public ContactsLoadFromAddressBookArgs(string bookname, IEnumerable<ExternalContact> contacts)
        {
            Contacts = contacts;
            BookName = bookname;
        }
    }
}
