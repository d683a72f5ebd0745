/*
 * Base account data for IBaseAccountInfo, with a settable e-mail and name that are both null until
 * assigned; only subclasses can create instances.
 */
using ElleLia.SoapEngine.Interfaces;

namespace ElleLia.SoapEngine
{
	public abstract class BaseAccountInfo : IBaseAccountInfo
	{
		#region Constructor(s)

		protected BaseAccountInfo() {
			
		}

		#endregion

        #region IAccountInfo
        public string EMail
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }
        #endregion
	}
}
