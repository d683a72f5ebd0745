/*
 * Holds an online address book whose equality and hashing rest on Id alone, so books with the same
 * Id but a different status compare equal. OnlineAddressBookSOAP reports the SOAP connect mode.
 */
using System;

namespace ElleLia.SoapEngine
{
	public class OnlineAddressBook
	{
		
		private OnlineAddressBook(string id, OnlineAddressBookStatus status, string name)
		{
			Name = name;
			Id = id;
			Status = status;
		}

        public OnlineAddressBook(string onlineBookId, OnlineAddressBookStatus status) : this(onlineBookId, status, string.Empty)
        {
        }

		/// <summary>
		/// Status defaults to Offline when only an id is given.
		/// </summary>
		public OnlineAddressBook(string id) : this(id, OnlineAddressBookStatus.Offline, string.Empty)
		{
		}

		public OnlineAddressBookStatus Status { get; set;}
		/// <summary>
		/// Id feeds GetHashCode, so changing it while the book sits in a hash-based collection
		/// loses the book there.
		/// </summary>
		public string Id { get; set;}
		public string Name { get; private set;}

		public override bool Equals(object obj)
		{
			return obj is OnlineAddressBook && (obj as OnlineAddressBook).Id.Equals(Id);
		}

		public static bool operator ==(OnlineAddressBook b1, OnlineAddressBook b2)
		{
			if (ReferenceEquals(b1, b2))
			{
				return true;
			}
			// The casts to object avoid calling this operator again; two nulls have already
			// returned true above.
			if ((object)b1 == null || (object)b2 == null)
			{
				return false;
			}

			return (object)b1 != null && b1.Equals(b2);
		}


		public static bool operator !=(OnlineAddressBook b1, OnlineAddressBook b2)
		{
			return !(b1 == b2);
		}


		public override string ToString()
		{
			return Name;
		}


		public override int GetHashCode()
		{
			return Id != null ? Id.GetHashCode() : 0;
		}
	}


	public class OnlineAddressBookSOAP : Abstract.AbstractOnlineAddressBooks
	{
		public override SoapEngine.Data.ConnectMode Mode
		{
			get
			{
				return Data.ConnectMode.SOAP;
			}
		}
	}
}
