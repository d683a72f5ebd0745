using NLog;
using ElleLia.Common;
using GarviDex.Common;
using GUI.Accounts.Commanders;

namespace GUI.Accounts.StatusFactories
{
    public class SipStatusCommands : BaseAccountCommandFactory
    {
        public SipStatusCommands()
            : base(new SipCommander())
        {
        }
    }
}
