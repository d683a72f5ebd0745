/*
 * Connection settings for an account, stored as passed and read-only afterwards. The constructor
 * checks nothing, so subclasses decide through IsValidParameters whether the values are usable.
 */
using System;
using System.Net;

namespace ElleLia.SoapEngine.Interfaces
{
	public abstract class BaseAccountParameters
	{
		public abstract bool IsValidParameters();	

		protected BaseAccountParameters(string connectionString, string account, string password, bool useSSL, int version, WebProxy proxy) {
			ConnectionString = connectionString;
			AccountName = account;
			Password = password;
			UseSSL = useSSL;
			Version = version;
			Proxy = proxy;			
		}

		public string ConnectionString { get; private set; }
		public string AccountName { get; private set; }
		public string Password { get; private set; }
		public bool UseSSL { get; private set; }
		public int Version { get; private set; }
		public WebProxy Proxy { get; private set; }
	}
}
