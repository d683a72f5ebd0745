// Licence provider named by the product's licensed classes. It grants a licence only while the
// product's own licence state (SkyLock.LicenseManager) holds a valid licence.
using System;
using System.ComponentModel;

namespace Licensing
{
	public class AppLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (SkyLock.LicenseManager.IsValidLicense)
			{
				return new AppLicense(type.FullName);
			}
			if (allowExceptions)
			{
				throw instance == null ? new LicenseException(type) : new LicenseException(type, instance);
			}
			return null;
		}

		private class AppLicense : License
		{
			private readonly string _key;

			public AppLicense(string key)
			{
				_key = key;
			}

			public override string LicenseKey
			{
				get { return _key; }
			}

			public override void Dispose()
			{
			}
		}
	}
}
