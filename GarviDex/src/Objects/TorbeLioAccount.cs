/*
 * Abstract base for the account types, holding only a ProtocolType value that has no public mapped
 * field, so DataSourceXML does not save it.
 */
using GarviDex.UI;

namespace GarviDex.Objects
{
    public abstract class TorbeLioAccount : IAccountType
    {
        #region IAccountType Members

        GarviDex.UI.AccountType _SIPAccountType;

        public GarviDex.UI.AccountType ProtocolType
        {
            get { return _SIPAccountType; }
            set { _SIPAccountType = value; }
        }

        #endregion
    }
}
