namespace SkyLock
{
	 public enum LicenseMode
		{
		    Error=0,
		    Free=1,
		    Trial=2,
		    SubcriptionTrialExpired=3,
		    Ordinary=4,
		    Custom=5,
		    StaticFreeware=6,
		    DynamicFreeware=7,
		    StaticLicense=8,
		    DynamicLicense=9,
		    CounterPathLicence=10,
		}
}
