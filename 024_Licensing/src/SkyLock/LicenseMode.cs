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
		}
}
