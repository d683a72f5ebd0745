namespace GWConnect2
{
    internal class ILLicenseModule
    {
        public ILLicenseModule()
        {
        }
    }
}
